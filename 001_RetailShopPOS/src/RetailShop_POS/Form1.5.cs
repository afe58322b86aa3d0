/*
 * Part of the sale form that keeps the bill's money fields in step and completes or reprints a
 * bill. Edits flow through TextChanged handlers: the discount percentage gives the discount
 * amount, the discount amount gives the total, and the total gives the change, the second-currency
 * figure and the reward points. A cash sale goes through CashButtonMethid into PrintCahsBill,
 * which updates stock, saves the bill history, prints and then runs the side jobs: cash drawer,
 * kitchen and box slips, loyalty points, tanning minutes and vouchers. These methods share form
 * fields such as change, Refundbill and the customer labels, and the refund and sale paths both
 * depend on those flags being set before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zen.Barcode;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using InvenToryComputer.Moodels;
using melneDex.Moodels;
using melneDex.GernalClasses;
using melneDex.Loyalty_Program;
using melneDex.Reportss.ReportForms;


namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns whatever USP_Search_CustomerCredit_BaseOn_ID gives for the customer ID currently
        /// in CIDlabel, as a string.
        /// </summary>
        private string GetcreditAmount()
        {
            string amount = DbAccess.ReturnStringoneparameter("USP_Search_CustomerCredit_BaseOn_ID", CIDlabel.Text, "@ID");
            return amount;

        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            calculatediscount();
            BarcodeseachtextBox.Focus();
        }

        private void calculatediscount()
        {
            if (discpercentagetextBox.Text != string.Empty)
            {
                if (SubTotaltextBox.Text != string.Empty)
                {
                    double discpercentage = Convert.ToDouble(discpercentagetextBox.Text);
                    double subtotaltextbox = Convert.ToDouble(SubTotaltextBox.Text);
                    double cal = discpercentage / 100 * subtotaltextbox;
                    // Formatting with "0.00" and then parsing as decimal keeps two decimal places,
                    // because decimal keeps its scale when printed back to text.
                    string dis = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(cal))).ToString();
                    // Setting this text raises discamounttextBox's TextChanged event, and
                    // discamounttextBox_TextChanged then recalculates the total.
                    discamounttextBox.Text = dis;
                }
            }
        }

        private void discamounttextBox_TextChanged(object sender, EventArgs e)
        {
            calculateTotalamountafterdis();
        }

        /// <summary>
        /// Total is the subtotal minus the discount. VAT is added on top only when the shop's VAT
        /// state is "Exclude". Example: subtotal 100, discount 10 and VAT 18 give "108.00" when VAT
        /// is excluded and "90.00" otherwise.
        /// </summary>
        private void calculateTotalamountafterdis()
        {
            if (discamounttextBox.Text != string.Empty && SubTotaltextBox.Text != string.Empty)
            {
                double subtotaltextbox = Convert.ToDouble(SubTotaltextBox.Text);
                double discamount = Convert.ToDouble(discamounttextBox.Text);
                double total = subtotaltextbox - discamount;
                if (ShoopinfoForReportscls.Vatstate == "Exclude")
                {
                    // GridCellSum.CellSum is given grid column index 11 and VatTaxtBoxtextBox. The
                    // box is then read as the VAT amount for the bill.
                    GridCellSum.CellSum(dataGridView1, 11, VatTaxtBoxtextBox);
                    if (VatTaxtBoxtextBox.Text == "" || VatTaxtBoxtextBox.Text == null)
                    {
                        VatTaxtBoxtextBox.Text = "0";
                    }
                    double vat = Convert.ToDouble(VatTaxtBoxtextBox.Text);
                    double total1 = total + vat;
                    string total1str = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(total1))).ToString();
                    TotaltextBox.Text = total1str;
                }
                else
                {
                    string totalstr = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(total))).ToString();
                    TotaltextBox.Text = totalstr;
                }

            }

        }

        /// <summary>
        /// Reprints a past bill or loads one for editing. The bill chooser runs modally, and any
        /// bill number left in the shared BarcodePrint.BilNo then drives the reprint. While the
        /// print choice is shown, the payment and entry panels are disabled. Afterwards the form is
        /// reset for a new bill.
        /// </summary>
        private void Printbutton2_Click(object sender, EventArgs e)
        {
            var f = new CustomerBilDetailForm();
            BarcodePrint.IsprintBill = true;
            f.ShowDialog();
            // In edit mode the chosen bill's customer and items are loaded into the form, and
            // Taxforedit is set to "E-".
            if (f.Iseditbi)
            {
                CIDlabel.Text = f.cid;
                Cnamelabel.Text = f.cname;
                BillNotextBox.Text = f.bilnoforedit;
                GetandSetSaledItemdetilsBaseonBilNo();
                Taxforedit = "E-";
            }
            if (BarcodePrint.BilNo != null)
            {
                FillFormForPrintBill(BarcodePrint.BilNo);


                string amount = DbAccess.ReturnStringoneparameter("USP_Select_BildateandTime_For_PrintOldBil", BarcodePrint.BilNo, "@bilNo");
                FillListforprintingItems(BarcodePrint.BilNo);
                CasCardButtonpanel.Enabled = false;
                panel5.Enabled = false;
                panel12.Enabled = false;
                // Yes gives the A4 bill, No gives the receipt or thermal print, and Cancel prints
                // nothing but still runs the reset below.
                DialogResult dialogResult = MessageBox.Show("if you Want to Take full Page print Then Click on Yes button. if you want to Take thermal printer report then Click on No button.", "Confarmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.Yes)
                {
                    // The A4 form opens modally with the bill number whether the preview setting
                    // is "Yes" or "No".
                    if (SystemSettings.bilprintprivew == "Yes")
                    {
                        var printf = new A4_Size_Bill();
                        printf.BillNo = BillNotextBox.Text;
                        printf.ShowDialog();

                    }
                    if (SystemSettings.bilprintprivew == "No")
                    {
                        var printf = new A4_Size_Bill();
                        printf.BillNo = BillNotextBox.Text;
                        printf.ShowDialog();

                    }
                }
                if (dialogResult == DialogResult.No)
                {
                    // In retail-shop mode the bill number goes to RetailReceipt with true here,
                    // while PrintCahsBill passes false. Otherwise printDocument1 is previewed or
                    // printed directly, depending on the preview setting.
                    if (SystemSettings.isreatilshop == "Yes")
                    {
                        var frm = new RetailReceipt(BarcodePrint.BilNo, true);
                    }
                    else
                    {

                        if (SystemSettings.bilprintprivew == "Yes")
                        {
                            this.printPreviewDialog1.Document = printDocument1;
                            printPreviewDialog1.ShowDialog();
                        }
                        if (SystemSettings.bilprintprivew == "No")
                        {
                            this.printDocument1.Print(); // without preview directly print 
                        }
                    }

                }
                // Clears the customer and credit state and takes a fresh bill number, so the next
                // sale does not inherit the reprinted bill's values.
                CIDlabel.Text = "";
                Cnamelabel.Text = "";
                Pcreditlabel.Text = "0";
                _List.Clear();
                ReadyForNewBill();
                changeValuelabel.Text = "";
                TotalAmountBeforeReund = "0";
                SelectBillNo();
                CasCardButtonpanel.Enabled = true;
                panel5.Enabled = true;
                panel12.Enabled = true;
                // Clearing the shared bill number stops a later click from reprinting the same
                // bill when the chooser returns nothing.
                BarcodePrint.BilNo = null;
            }
            if (SystemSettings.usetoken == "Yes")
            {
                TokenNotextBox.Text = genratetokenNo();
                
            }
            BarcodeseachtextBox.Focus();
        }
        /// <summary>
        /// The grid is bound to the bill's sold items before the details and column layout are
        /// applied. The subtotal is first taken from grid column 4 and then overwritten by the
        /// VAT-inclusive total for the bill, so the box ends up holding the stored total.
        /// </summary>
        private void FillFormForPrintBill(string bilno)
        {
            BillNotextBox.Text = bilno;
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(bilno);
            GetandSetBillDetails(bilno);
            HideCellAndAdjustWidth();
            GridCellSum.CellSum(dataGridView1, 4, SubTotaltextBox);
            double amt1 = Convert.ToDouble(Gettotalamountwithvatincluded(bilno));
            string amt = Convert.ToDecimal(Convert.ToDecimal(String.Format("{0:0.00}", amt1))).ToString();
            SubTotaltextBox.Text = amt;

        }



        /// <summary>
        /// Writes the bill-history row. The credit stored with the bill is the new credit plus the
        /// customer's previous credit from Pcreditlabel: 20 new plus 15 previous gives 35.
        /// </summary>
        private void Savestock(string billtype, double change, double credit, string typeofsale, string amountstatus)
        {
            double credit1 = credit + Convert.ToDouble(Pcreditlabel.Text);
            double vatcalculation = 0;
            vatcalculation = CalculateVat();




            // A negative total overrides the passed sale type, so the row is saved as a sale
            // return.
            if (Convert.ToDouble(TotaltextBox.Text) < 0)
            {
                typeofsale = "Sale Return";
            }
            SaveDetails.Insert_Customerbilhistory(change, credit, dateTimePicker1.Value.Date, CIDlabel.Text, SelectedCompanyName,
                Emidlabel.Text, BillNotextBox.Text, SubTotaltextBox.Text, discamounttextBox.Text, TotaltextBox.Text,
                PaidtextBox.Text, Pcreditlabel.Text, credit1, CollectionorTakeway, typeofsale, billtype,
                Remarkslabel.Text, vatcalculation, delivrydatedateTimePicker.Value.Date, amountstatus,
                partialpaymentclass.cashpayment + "," + partialpaymentclass.carfmadepayment, disreasonid);

        }

        private double CalculateVat()
        {

            double val = Convert.ToDouble(SubTotaltextBox.Text) - Convert.ToDouble(discamounttextBox.Text);
            string value = ShoopinfoForReportscls.Vatpercantage;
            double vatcaltext = (Convert.ToDouble(value) / 100) * Convert.ToDouble(val);
            return vatcaltext;
        }
        /// <summary>
        /// Clears the entry fields and the per-bill flags: voucher, employee selection and discount
        /// reason. This keeps a new bill from carrying over the last one's voucher or discount
        /// reason.
        /// </summary>
        private void cleallfields()
        {
            CategoryflowLayoutPanel.Controls.Clear();
            dataGridView1.DataSource = null;
            SubTotaltextBox.Clear();
            discpercentagetextBox.Clear();
            discamounttextBox.Clear();
            TotaltextBox.Clear();
            PaidtextBox.Text = "";
            time = "";
            cs.Emptylistview();
            isusevoucher = false;
            vouchercardno = "";
            isemployeeselected = false;
            disreasonlbl = "";
            disreasonid = "";

        }

        /// <summary>
        /// Each grid row's Sr is looked up to find its product ID and stock row. Stock is reduced
        /// only when that stock row number is above zero. A lookup that returns no rows makes
        /// Rows[0] throw, and the remaining rows are then not processed.
        /// </summary>
        private void UpdateStock()
        {
            using (SqlConnection cndb = new SqlConnection(DbConfigClass.connectDb()))
            {
                cndb.Open();

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string Sr = Convert.ToString(row.Cells["Sr"].Value);
                    double qty = Convert.ToDouble(row.Cells["Qty"].Value);
                    DataTable dtpro = GetprodetilsbaseonSr(Sr);
                    DataRow prorow = dtpro.Rows[0];
                    string PID = prorow["PID"].ToString();
                    double PSr = Convert.ToDouble(prorow["Psr"].ToString());
                    if (PSr > 0)
                    {
                        updatestockdetails(PID, PSr, qty);
                    }
                }
            }


        }


        /// <summary>
        /// Opens its own connection for each sold line and passes the product ID, stock row and
        /// sold quantity to USP_Update_Stock_After_Sale.
        /// </summary>
        private void updatestockdetails(string pID, double Psr, double qty)
        {
            using (SqlConnection cndb = new SqlConnection(DbConfigClass.connectDb()))
            {
                cndb.Open();

                using (SqlCommand stl = new SqlCommand("USP_Update_Stock_After_Sale", cndb))
                {
                    stl.CommandType = CommandType.StoredProcedure;
                    stl.Parameters.AddWithValue("@PID", pID);
                    stl.Parameters.AddWithValue("@SID", Psr);
                    stl.Parameters.AddWithValue("@Saleqty", qty);
                    stl.ExecuteNonQuery();
                }
            }

        }

        private DataTable GetprodetilsbaseonSr(string sr)
        {
            return DbAccess.Oneperameter("USP_Select_saled_Items_BaseonSr_Update", sr, "@Sr");

        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // "hh" shows the 12-hour form of the hour.
            dateTimePicker1.CustomFormat = "dd-MM-yyyy hh:mm:ss";
        }

        /// <summary>
        /// Recomputes the change whenever the paid amount changes, as long as the grid has rows. An
        /// empty paid box is filled with the total, which raises this handler again with non-empty
        /// text. Example: total 45.50 and paid 50 give change 4.5, shown as "Change: 4.5" with no
        /// fixed decimals.
        /// </summary>
        private void PaidtextBox_TextChanged(object sender, EventArgs e)
        {
            PaidtextBox.BackColor = Color.White;
            if (dataGridView1.Rows.Count > 0)
            {
                double Amount = Convert.ToDouble(TotaltextBox.Text);
                if (PaidtextBox.Text == string.Empty)
                {
                    PaidtextBox.Text = TotaltextBox.Text;

                }
                double Paid = Convert.ToDouble(PaidtextBox.Text);
                change = Paid - Amount;
                changelabel13.Text = "Change: " + change;
            }
        }

        /// <summary>
        /// Rebuilds the category buttons and detaches the customer by clearing the name, ID and
        /// credit-limit labels.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            Makecategorybuttons();
            Cnamelabel.Text = "";
            CIDlabel.Text = "";
            Creditlimtlabel10.Text = "";
            BarcodeseachtextBox.Focus();
        }

        private void BillNotextBox_TextChanged(object sender, EventArgs e)
        {

            // A Code128 barcode with checksum is redrawn at height 80 on every change, so it
            // always matches the bill number shown.
            Code128BarcodeDraw barcode = BarcodeDrawFactory.Code128WithChecksum;
            BottombarcodepictureBox.Image = barcode.Draw(BillNotextBox.Text, 80);
        }

        private void TotaltextBox_TextChanged(object sender, EventArgs e)
        {

            // The second-currency figure is shown only when that setting is present and not "No".
            // Example: total 10 at a rate of 1.2 gives "12.00" after the currency name.
            if (SystemSettings.secondcrncy != null && SystemSettings.secondcrncy != "" && SystemSettings.secondcrncy != string.Empty && SystemSettings.secondcrncy != "No")
            {
                if (TotaltextBox.Text != string.Empty)
                {
                    double amount = Convert.ToDouble(TotaltextBox.Text) * Convert.ToDouble(ShoopinfoForReportscls.crncyAmount);
                    string amount1 = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(amount))).ToString();
                    Secondcrncylabel.Text = ShoopinfoForReportscls.secondcrncy + " " + amount1;
                }
            }
            // Only the loyalty part sits inside the try. A failure there, such as non-numeric
            // point settings, is swallowed and leaves the points label as it was. Refund bills
            // never earn points here.
            try
            {
                if (SystemSettings.isuseloyalty == "Yes")
                {
                    if (CIDlabel.Text != string.Empty && CIDlabel.Text != "" && CIDlabel.Text != null)
                    {
                        if (!Refundbill)
                        {
                            CalculatesRewardpoints();
                        }

                    }



                }
            }
            catch
            { }
        }

        /// <summary>
        /// Points are the total divided by the amount that earns one point, then divided by the
        /// points rate. Example: 100 / 10 / 2 gives 5. Because these are doubles, a zero setting
        /// yields infinity or NaN instead of throwing.
        /// </summary>
        private void CalculatesRewardpoints()
        {
            double caloneoint = (Convert.ToDouble(TotaltextBox.Text) / Convert.ToDouble(SystemSettings.bilamountthatgiveonepoint));
            double caloint = caloneoint / Convert.ToDouble(SystemSettings.pointsrate);
            double CalculatedRewards = 0;
            // When points are being spent on this bill, the label shows only this bill's earned
            // points. Otherwise the earned points are added to the customer's stored points: 40 +
            // 5 gives 45.
            if (CustomerPointsDetils.usepointsinbil)
            {
                CustomerPointslabel.Text = caloint.ToString();
            }
            else
            {
                CalculatedRewards = Convert.ToDouble(CustomerPointsDetils.Points) + caloint;
                CustomerPointslabel.Text = CalculatedRewards.ToString();
            }
        }

        /// <summary>
        /// Opens the cash drawer without saving anything.
        /// </summary>
        private void Recivedbutton_Click(object sender, EventArgs e)
        {

            OpenDraw();
            BarcodeseachtextBox.Focus();
        }

        #region Open Cash Draw Methods
        /// <summary>
        /// A fixed five-byte sequence is copied into unmanaged memory and sent raw to the
        /// cash-drawer printer. If the drawer printer setting is null or "No", the system's default
        /// printer is used, which is what a new PrinterSettings reports.
        /// </summary>
        private void OpenDraw()
        {
            Byte[] b = new Byte[5];
            b[0] = 0x1B;
            b[1] = 0x70;
            b[2] = 0x30;
            b[3] = 0x37;
            b[4] = 0x79;

            IntPtr pBytes = new IntPtr(0);
            pBytes = Marshal.AllocCoTaskMem(5);
            // 3. Copy the data
            Marshal.Copy(b, 0, pBytes, 5);

            string prinetname = SystemSettings.Cashdrawprintername;
            if (SystemSettings.Cashdrawprintername == null || SystemSettings.Cashdrawprintername == "No")
            {
                PrinterSettings s = new PrinterSettings();
                prinetname = s.PrinterName;
            }
            melneDex.GernalClasses.RawPrinterHelper.SendBytesToPrinter(prinetname, pBytes, 5);

            // 5. Free the unmanaged memory that you allocated earlier.
            Marshal.FreeCoTaskMem(pBytes);
        }

        #endregion Open Cash Draw Methods
        #region Save Local Sale

        private void button7_Click(object sender, EventArgs e)
        {
            // A loaded refund bill has the barcode box disabled and may have no lines left, yet
            // its payout is the refund branch of CashButtonMethid.
            if ((dataGridView1.Rows.Count > 0 && BarcodeseachtextBox.Enabled == true) || Refundbill)
            {
                CashButtonMethid();
            }
        }
        /// <summary>
        /// Both paths finish with the entry controls locked and the print buttons shown. In the
        /// refund path PrintCahsBill must run while Refundbill is still true, so that it takes its
        /// refund branch; the refund flags are cleared only afterwards.
        /// </summary>
        private void CashButtonMethid()
        {
            if (Refundbill)
            {
                PrintCahsBill("Cash");
                Refundbill = false;
                isrefunqty = false;
                printrefunbill = true;
                iscardpayment = false;
                PaidtextBox.Text = "";
                refunbilwithcash = true;
                RefundbilnotextBox.Visible = false;
                Changelabel.Text = "Change :";
                iscashbill = true;
                Savebilllabel.Text = "Yes";
                PrintButtonpanel.Visible = true;
                Printreciptbutton.Text = "Print";
                NewSalenoprintbutton.Visible = true;
                Printfulpagebutton2.Visible = true;
                changeValuelabel.Visible = true;
                EnabledorDisAblecontrols(false, true);

            }
            else
            {
                // Converts a typed digit string into a money value before the change is worked
                // out.
                setpaidamountwithdecimplepoint();
                if (dataGridView1.Rows.Count > 0)
                {
                    double Amount = Convert.ToDouble(TotaltextBox.Text);
                    // Filling an empty paid box with the total raises PaidtextBox_TextChanged,
                    // which also recomputes the change.
                    if (PaidtextBox.Text == string.Empty)
                    {
                        PaidtextBox.Text = TotaltextBox.Text;

                    }
                    double Paid = Convert.ToDouble(PaidtextBox.Text);
                    change = Paid - Amount;
                    string Amountfornt = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(Amount))).ToString().ToString();
                    string Paidfornt = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(Paid))).ToString().ToString();
                    Amountlabel13.Text = Amountfornt;
                    Paidlabel14.Text = Paidfornt.ToString();
                    string changeval = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(change))).ToString().ToString();
                    changeValuelabel.Text = changeval.ToString();
                    // A negative change means the customer paid less than the total. Example:
                    // total 30 and paid 25 give -5, so a warning is shown and nothing is saved or
                    // printed.
                    if (change < 0)
                    {
                        MexgBox m = new MexgBox();
                        m.MessageTxt = "Customer is creditor please Use Credit Button";
                        m.MsgType = "Warn";
                        m.ShowDialog();
                        return;
                    }
                    else
                    { iscardpayment = false; }
                    PrintCahsBill("Cash");
                    RefundbilnotextBox.Visible = false;
                    Changelabel.Text = "Change :";
                    iscashbill = true;
                    Savebilllabel.Text = "Yes";
                    Printreciptbutton.Text = "Print";
                    NewSalenoprintbutton.Visible = true;
                    Printfulpagebutton2.Visible = true;
                    changeValuelabel.Visible = true;
                    EnabledorDisAblecontrols(false, true);
                    // With FastTrack set to "No" the cashier chooses a print option. Otherwise the
                    // form moves straight to a new bill.
                    if (SystemSettings.FastTrack == "No")
                    {
                        PrintButtonpanel.Visible = true;
                    }
                    else
                    {
                        FormforNewBill();
                    }
                    numariccodepanel.Visible = false;
                }
                else
                {
                    MexgBox m = new MexgBox();
                    m.MessageTxt = "Please Select Items First";
                    m.MsgType = "Warn";
                    m.ShowDialog();
                }
            }
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Leaves an empty paid box alone, so that the empty-to-total rule in the callers still
        /// applies.
        /// </summary>
        private void setpaidamountwithdecimplepoint()
        {
            if (PaidtextBox.Text != string.Empty)
            {
                string amount = getpaidamount();
                PaidtextBox.Text = amount;
            }

        }
        /// <summary>
        /// For a selected customer, inserts one delivery row for each product that
        /// USP_Select_CustomerProIDbaseon_CID returns, stamped with the bill date and the employee
        /// ID. Each insert opens its own connection.
        /// </summary>
        void SaveDetilsinDeliverdPaperdetails()
        {
            if (CIDlabel.Text != string.Empty && CIDlabel.Text != "" && CIDlabel.Text != null)
            {
                DataTable dtpro = DbAccess.Oneperameter("USP_Select_CustomerProIDbaseon_CID", CIDlabel.Text, "@CID");
                for (int i = 0; i < dtpro.Rows.Count; i++)
                {
                    DataRow prorow = dtpro.Rows[i];
                    string pid = prorow["PID"].ToString();
                    string cid = prorow["CID"].ToString();
                    using (SqlConnection cndb = new SqlConnection(DbConfigClass.connectDb()))
                    {
                        cndb.Open();

                        using (SqlCommand stl = new SqlCommand("USP_insert_NewsPaper_delicerd_details", cndb))
                        {
                            stl.CommandType = CommandType.StoredProcedure;
                            stl.Parameters.AddWithValue("@DeliveryDate", dateTimePicker1.Value.Date);
                            stl.Parameters.AddWithValue("@CID", cid);
                            stl.Parameters.AddWithValue("@EmId", Emidlabel.Text);
                            stl.Parameters.AddWithValue("@PID", pid);
                            stl.ExecuteNonQuery();
                        }
                    }
                }

            }

        }
        /// <summary>
        /// All entry controls take the given state except CasCardButtonpanel, which is always
        /// enabled so that payment and print buttons stay usable on a locked bill. bilagain is kept
        /// in printbillagainanadagain.
        /// </summary>
        void EnabledorDisAblecontrols(bool result, bool bilagain)
        {
            printbillagainanadagain = bilagain;
            dataGridView1.Enabled = result;
            CasCardButtonpanel.Enabled = true;
            panel3.Enabled = result;
            panel12.Enabled = result;
            Numlockpanel.Enabled = result;
            CategoryflowLayoutPanel.Enabled = result;
            BarcodeseachtextBox.Enabled = result;
        }
        /// <summary>
        /// Loads the phone number and address fields used on the receipt. It is skipped when the
        /// customer ID is empty or "0". An ID that returns no rows makes Rows[0] throw.
        /// </summary>
        private void GetandSetCutsomerDetilForBill()
        {


            if (CIDlabel.Text != "" && CIDlabel.Text != "0")
            {
                DataTable dtcus = DbAccess.Oneperameter("USP_Search_CustomerDetiasl_BaseOnID", CIDlabel.Text, "@CID");
                DataRow dtrow = dtcus.Rows[0];
                phone = dtrow["Telephone"].ToString();
                Area = dtrow["Area"].ToString();
                city = dtrow["City"].ToString();
                street = dtrow["Address"].ToString();
                House = dtrow["House No"].ToString();
                Lastname = dtrow["Last Name"].ToString();


            }
        }

        /// <summary>
        /// Does nothing unless the grid is bound. The credit owed is the total minus the amount
        /// paid. Example: total 80 and paid 50 give credit 30 and change -30. A "Cash" bill always
        /// records zero credit.
        /// </summary>
        private void PrintCahsBill(string biltype)
        {
            if (dataGridView1.DataSource != null)
            {
                double Amount; double cred1;
                if (biltype == "SPLIT PAYMENT")
                {
                    // The handler is detached so that writing "0" does not recompute the change
                    // from a zero payment. It is reattached right after, and split payments record
                    // no credit.
                    PaidtextBox.TextChanged -= new EventHandler(PaidtextBox_TextChanged);
                    PaidtextBox.Text = "0";

                    cred1 = 0;
                    PaidtextBox.TextChanged += new EventHandler(PaidtextBox_TextChanged);
                }
                else
                {
                    if (PaidtextBox.Text == string.Empty)
                    {
                        PaidtextBox.Text = TotaltextBox.Text.ToString();

                    }
                    Amount = Convert.ToDouble(TotaltextBox.Text);
                    double Paid = Convert.ToDouble(PaidtextBox.Text);
                    change = Paid - Amount;
                    cred1 = Amount - Paid;
                }

                if (biltype == "Cash")
                {
                    cred1 = 0;
                }
                if (Refundbill)
                {



                    // A refund updates the original bill's history as a cash refund and reloads
                    // its items for printing. It does not touch stock or insert a new bill.
                    UpdateBilHiistory(Refunbilnoveriable, "Cash");
                    FillListforprintingItems(Refunbilnoveriable);

                }
                else
                {
                    if (biltype == "Card")
                    {
                        iscardpayment = true;
                    }
                    // Customer details are loaded before printing, and stock is reduced before the
                    // bill-history row is saved.
                    GetandSetCutsomerDetilForBill();
                    UpdateStock();
                    Savestock(biltype, change, cred1, "Local Sale", "Paid");
                    FillListforprintingItems(BillNotextBox.Text);
                    if (SystemSettings.isreatilshop == "Yes")
                    {
                        var frm = new RetailReceipt(BillNotextBox.Text, false);
                    }
                    else
                    {
                        printdirectPrintReport(this.printDocument1);

                    }



                    // The drawer opens only after the receipt has been sent, and only when the
                    // setting is "Yes".
                    if (SystemSettings.Isopencashdraw == "Yes")
                    {
                        OpenDraw();
                    }

                }
                // Kitchen tickets are sent by printer category only while
                // Notsendtokitchenbecusalredyprinted is true.
                if (Notsendtokitchenbecusalredyprinted == true)
                {
                    Throughproductsbaseonitsprinter();
                }

                if (notprintproforboxbecsitssendfomunhold == true)
                {
                    PrintSlipforbox();
                }
                // Loyalty points and tanning minutes are updated only for a sale with a customer
                // attached, never for a refund.
                if (CIDlabel.Text != string.Empty && CIDlabel.Text != "" && CIDlabel.Text != null)
                {
                    if (!Refundbill)
                    {
                        updatecustomerpointsdetils();
                        if (SystemSettings.IsTanningsystem == "Yes")
                        {

                            Updatecustomerminuts();
                        }
                    }

                }

                // A voucher used on this bill is marked as used, so it cannot be applied again.
                if (isusevoucher)
                {

                    updatevoucherasused(vouchercardno);
                }
                if (SystemSettings.FastTrack == "No")
                {
                    PrintButtonpanel.Visible = true;
                }
                else
                {
                    FormforNewBill();
                }
            }

        }

        /// <summary>
        /// Marks the voucher as used. A null voucher number is sent as DBNull so that the parameter
        /// is still supplied.
        /// </summary>
        private void updatevoucherasused(string vouchercardno)
        {
            using (SqlConnection cndb = new SqlConnection(DbConfigClass.connectDb()))
            {
                cndb.Open();


                using (SqlCommand cmd = new SqlCommand("UPDATE [dbo].[Voucher_Details] SET  [isused] = '1' WHERE  [VoucherNumber]=@VoucherNumber ", cndb))
                {
                    cmd.Parameters.AddWithValue("@VoucherNumber", (object)vouchercardno ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }


            }

        }

        /// <summary>
        /// Adds every non-zero Minuts cell in the grid to the customer's previous minutes and
        /// stores the sum for that customer. Empty previous minutes count as zero, and null cells
        /// are skipped. Example: 30 previous plus rows of 10 and 20 stores 60. The field keeps the
        /// new sum afterwards.
        /// </summary>
        private void Updatecustomerminuts()
        {
            if (previosminuts == null || previosminuts == string.Empty || previosminuts == "")
            {
                previosminuts = "0";
            }
            double currentminuts = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Minuts"].Value != null)
                {
                    double currentmnt = Convert.ToDouble(row.Cells["Minuts"].Value);
                    if (currentmnt != 0)
                    {

                        currentminuts = Convert.ToDouble(previosminuts) + Convert.ToDouble(currentmnt);
                        previosminuts = currentminuts.ToString();
                    }
                }
            }
            using (SqlConnection cndb = new SqlConnection(DbConfigClass.connectDb()))
            {
                cndb.Open();
                using (SqlCommand cmd = new SqlCommand("UPDATE [dbo].[Tinning_TotalMinuts]  SET  [Minuts]=@Minuts WHERE [CID] =@CID ", cndb))
                {
                    cmd.Parameters.AddWithValue("@Minuts", previosminuts);
                    cmd.Parameters.AddWithValue("@CID", CIDlabel.Text);
                    cmd.ExecuteNonQuery();
                }
            }
        }


        private void PrintSlipforbox()
        {
            if (SystemSettings.isprintslipforbox == "Yes")
            {
                #region if isprint slip is yes
                // Each slip flag set to "Yes" is replaced in the shared settings by its
                // service-type name, so only enabled types can match CollectionorTakeway below.
                // The replacement lasts for the rest of the session, and later calls see the names
                // instead of "Yes".
                if (SystemSettings.slipfortakeaway == "Yes")
                {
                    SystemSettings.slipfortakeaway = "TAKEAWAY";
                }
                if (SystemSettings.slipfordinin == "Yes")
                {
                    SystemSettings.slipfordinin = "Dine in";
                }
                if (SystemSettings.slipfordelivery == "Yes")
                {
                    SystemSettings.slipfordelivery = "DELIVERY";
                }
                if (SystemSettings.slipforcollection == "Yes")
                {
                    SystemSettings.slipforcollection = "COLLECTION";
                }
                if (CollectionorTakeway == SystemSettings.slipfortakeaway ||
                    CollectionorTakeway == SystemSettings.slipforcollection ||
                    CollectionorTakeway == SystemSettings.slipfordelivery ||
                    CollectionorTakeway == SystemSettings.slipfordinin)
                {
                    // "Complete" prints one slip for the whole bill. "Product Wise" prints one
                    // slip per unit of each sold item.
                    if (SystemSettings.silpprintprocessonebyoneorcomplyet == "Complete")
                    {
                        SlipforBoxprintDocument4.PrinterSettings.PrinterName = SystemSettings.printernameforslip;
                        SlipforBoxprintDocument4.Print();
                    }
                    if (SystemSettings.silpprintprocessonebyoneorcomplyet == "Product Wise")
                    {
                        DataTable dtsolditems = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                        for (int i = 0; i < dtsolditems.Rows.Count; i++)
                        {
                            // The label text is built from sold-item columns 3 and 1, and the
                            // remarks come from column 15. These are set before the print calls
                            // for that item.
                            pronameforlabelonproduct = Convert.ToString(dtsolditems.Rows[i][3]) + " X " + Convert.ToString(dtsolditems.Rows[i][1]);
                            proremarks = Convert.ToString(dtsolditems.Rows[i][15]);
                            // Column 14 gives the number of slips. Convert.ToInt16 throws if it is
                            // above 32767 or is not a whole-number string.
                            for (int j = 1; j <= Convert.ToInt16(dtsolditems.Rows[i][14]); j++)// fro quantity wise
                            {
                                SlipforBoxprintDocument4.PrinterSettings.PrinterName = SystemSettings.printernameforslip;
                                SlipforBoxprintDocument4.Print();

                            }



                        }

                    }
                }
                #endregion if isprint slip is yes

            }
        }

        /// <summary>
        /// First records which of the four printer categories appear in column 9 of the sold items.
        /// Then it prints the product list once to each configured printer that has at least one
        /// matching item, setting the category name before each print. A printer name of "No" skips
        /// that printer.
        /// </summary>
        private void Throughproductsbaseonitsprinter()
        {
            bool captip1 = false;
            bool captip2 = false;
            bool captip3 = false;
            bool captip4 = false;
            DataTable dtsolditems = GetSolditemsbaseonbillNo(BillNotextBox.Text);
            for (int i = 0; i < dtsolditems.Rows.Count; i++)
            {
                string procapname = Convert.ToString(dtsolditems.Rows[i][9]);
                if (procapname == SystemSettings.capprint1)
                {
                    captip1 = true;
                }
                if (procapname == SystemSettings.capprint2)
                {
                    captip2 = true;
                }
                if (procapname == SystemSettings.capprint3)
                {
                    captip3 = true;
                }
                if (procapname == SystemSettings.capprint4)
                {
                    captip4 = true;
                }
            }
            for (int printerno = 1; printerno <= 4; printerno++)
            {
                if (printerno == 1)
                {
                    if (SystemSettings.DirrectPrinterName != "No")
                    {
                        if (captip1)
                        {
                            printcaptipnameforProductlistprint = SystemSettings.capprint1;
                            printDocumentProducts.PrinterSettings.PrinterName = SystemSettings.DirrectPrinterName;
                            printDocumentProducts.Print();
                        }
                    }
                }

                if (printerno == 2)
                {
                    if (SystemSettings.DirrectPrinterName2 != "No")
                    {
                        if (captip2)
                        {
                            printcaptipnameforProductlistprint = SystemSettings.capprint2;
                            printDocumentProducts.PrinterSettings.PrinterName = SystemSettings.DirrectPrinterName2;
                            printDocumentProducts.Print();
                        }
                    }
                }
                if (printerno == 3)
                {
                    if (SystemSettings.DirrectPrinterName3 != "No")
                    {
                        if (captip3)
                        {
                            printcaptipnameforProductlistprint = SystemSettings.capprint3;
                            printDocumentProducts.PrinterSettings.PrinterName = SystemSettings.DirrectPrinterName3;
                            printDocumentProducts.Print();
                        }
                    }
                }
                if (printerno == 4)
                {
                    if (SystemSettings.DirrectPrinterName4 != "No")
                    {
                        if (captip4)
                        {
                            printcaptipnameforProductlistprint = SystemSettings.capprint4;
                            printDocumentProducts.PrinterSettings.PrinterName = SystemSettings.DirrectPrinterName4;
                            printDocumentProducts.Print();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the label's points plus the points left after any use on this bill. Example: 5
        /// earned and 20 remaining store 25. CalculatesRewardpoints must have filled the label
        /// first.
        /// </summary>
        private void updatecustomerpointsdetils()
        {
            using (SqlConnection cndb = new SqlConnection(DbConfigClass.connectDb()))
            {
                cndb.Open();

                using (SqlCommand stl = new SqlCommand("USP_updtae_Custom_Points", cndb))
                {
                    stl.CommandType = CommandType.StoredProcedure;
                    stl.Parameters.AddWithValue("@CID", CIDlabel.Text);
                    stl.Parameters.AddWithValue("@CustomerPoints", Convert.ToDouble(CustomerPointslabel.Text) + Convert.ToDouble(CustomerPointsDetils.RemaningpointsafterUse));
                    stl.ExecuteNonQuery();
                }

            }
        }

        /// <summary>
        /// Treats the typed digits as cents: "5" becomes "0.05", "45" becomes "0.45" and "1250"
        /// becomes "12.50". When Pointsforamount is "No", the text is returned unchanged, so the
        /// amount is taken exactly as typed.
        /// </summary>
        private string getpaidamount()
        {
            int cnt = PaidtextBox.TextLength;
            string paidamount = "0.00";
            if (cnt == 1)
            {
                paidamount = "0.0" + PaidtextBox.Text;
            }
            if (cnt == 2)
            {
                paidamount = "0." + PaidtextBox.Text;
            }
            if (cnt > 2)
            {
                string helpstr = PaidtextBox.Text;
                string secondsubstr = helpstr.Substring(helpstr.Length - 2);
                string firstStr = helpstr.Remove(helpstr.Length - 2);

                string resultstr = firstStr + "." + secondsubstr;
                paidamount = resultstr;
            }
            if (SystemSettings.Pointsforamount == "No")
            { paidamount = PaidtextBox.Text; }
            return paidamount;
        }

        #endregion Save Local Sale


    }
}
