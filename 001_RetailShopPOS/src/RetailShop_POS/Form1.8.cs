/*
 * Completes paid and refunded bills, reprints receipts, records the order type and prints a shift
 * summary on the sales form. A paid bill goes through GetandSetCutsomerDetilForBill, UpdateStock
 * and Savestock. FillListforprintingItems then prepares the receipt lines, and the form either
 * shows the print panel or resets itself through FormforNewBill. Refunds run in two stages through
 * Printbill: while Refundbill is set and filrefundOrNot is false, RefundbilnotextBox holds a bill
 * number whose items are loaded; while isrefunqty is set, the same box holds a quantity to take
 * back. Form fields such as Refundbill, isrefunqty, iscashbill, Printfulpage and
 * CollectionorTakeway carry state between these handlers, and FormforNewBill clears them together
 * with the static loyalty and partial-payment values.
 */
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
       /// <summary>
       /// Completes a bill paid by the non-cash type named in biltype, which is saved as the bill
       /// type. An empty Paid box counts as exact payment, so Paid is set equal to Total.
       /// </summary>
       private  void BillWithPaymentTypeCalorOther(String biltype)
        {
            if (PaidtextBox.Text == string.Empty)
            {
                PaidtextBox.Text = TotaltextBox.Text;
            }
            GetandSetCutsomerDetilForBill();
            UpdateStock();
            string billtypetoupdatedebitordcposoterpayment = biltype;

            // On this path change and credit are both zero. changeamount formats 0 as "0.00" and
            // parses it back, so Savestock receives 0 for both.
            double fortotalcreditamount = 0.00;
            double change = 0.00;
            string changeamount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(change))).ToString();
            // A paid amount below the total would leave part of the bill on credit, and this path
            // refuses that. For example, 8.00 paid on a total of 10.00 shows the warning, and
            // Savestock never runs.
            if (Convert.ToDouble(PaidtextBox.Text) < Convert.ToDouble(TotaltextBox.Text))
            {
                Group.MexgBox ss = new Group.MexgBox();
                ss.MessageTxt = "Customer is creditor please Use Credit Button";
                ss.MsgType = "Warn";
                ss.ShowDialog();
            }
            else
            {
                iscardpayment = true;
                // The bill is stored with sale type "Local Sale" and status "Paid", after
                // iscardpayment has marked it as not cash.
                Savestock(billtypetoupdatedebitordcposoterpayment, Convert.ToDouble(changeamount), fortotalcreditamount, "Local Sale", "Paid");

                FillListforprintingItems(BillNotextBox.Text);
                // Products are routed to their printers only while
                // Notsendtokitchenbecusalredyprinted is true.
                if (Notsendtokitchenbecusalredyprinted)
                {
                    Throughproductsbaseonitsprinter();
                }


                // The screen switches to post-sale mode: the refund box is hidden and the print
                // options are shown. iscashbill is one of the flags Printbill checks before it
                // prints, so a reprint from the panel works.
                RefundbilnotextBox.Visible = false;
                Changelabel.Text = "Change :";
                changeValuelabel.Text = "";
                Printreciptbutton.Text = "Print";
                NewSalenoprintbutton.Visible = true;
                Printfulpagebutton2.Visible = true;
                changeValuelabel.Visible = true;
                iscashbill = true;
                Savebilllabel.Text = "Yes";
                EnabledorDisAblecontrols(false, true);

                // With FastTrack "No" the print panel stays up for the cashier. Any other value
                // skips the panel and resets straight to a new bill.
                if (GernalClasses.SystemSettings.FastTrack == "No")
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
        /// Draws the shift summary page: shop logo and details, the last login's employee and
        /// times, then bill counts and money totals. y is a running cursor that each call advances
        /// through its own "y +=" argument, so every line's position depends on all the lines above
        /// it, and inserting a line shifts everything below.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graphic = e.Graphics;
            Font font = new Font("Arial", 12, FontStyle.Bold);
            int x = 10;
            int y = 0;
            y = 10;
            StringFormat drawformat = new StringFormat();
            drawformat.LineAlignment = StringAlignment.Near;
            drawformat.Alignment = StringAlignment.Near;
            // Only the first row of shop information is used. The logo is drawn only when the
            // Image column converts to a non-empty string.
            DataTable dt = GernalClasses.DatatablesingleRow.withoutperameter("USP_Select_ShopInfo");
            if (dt.Rows.Count > 0)
            {
                DataRow drow = dt.Rows[0];
                if (drow["Image"].ToString() != "")
                {
                    byte[] picarray = (byte[])drow["Image"];
                    MemoryStream ms = new MemoryStream(picarray);
                    // The logo is scaled to 180 by 140 and drawn at x 55, y 10, so it ends at y
                    // 150.
                    Bitmap cloth = new Bitmap(Image.FromStream(ms), new Size(180, 140));
                    e.Graphics.DrawImage(cloth, new PointF(x + 45, y));
                }
            }

            // The first text line lands at y 165 (10 plus 155), just below the logo. Text lines
            // follow 22 apart, and the separators get 25 or 30.
            graphic.DrawString(GernalClasses.ShoopinfoForReportscls.ShopName, font, Brushes.Black, 15, y += 155, drawformat);
            graphic.DrawString(GernalClasses.ShoopinfoForReportscls.address, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString(GernalClasses.ShoopinfoForReportscls.PostCode, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString(GernalClasses.ShoopinfoForReportscls.ContectNo, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString(GernalClasses.ShoopinfoForReportscls.Email, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString("----------------------------------------------------", font, Brushes.Black, 15, y += 25, drawformat);
            graphic.DrawString("Employee ID :" + lastloginemId, font, Brushes.Black, 15, y += 30, drawformat);
            graphic.DrawString("Name ", font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString(lastloginEmName, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString("Login Date & Time ", font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString(LastloginDate + " & " + LastLoginTime, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString("Logout Date & Time ", font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString(LastLogoutDateime.ToString() + " & " + LastLogoutTime, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString("Working Hours :" + workinghours, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString("----------------------------------------------------", font, Brushes.Black, 15, y += 30, drawformat);
            graphic.DrawString("No of Bill:" + Noofbill, font, Brushes.Black, 15, y += 22, drawformat);
           // Each money value is formatted to two decimals and then parsed as a decimal, which
           // keeps that scale, so 12.5 prints as "12.50".
           string billamountss= Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(BillAmount))).ToString();
            graphic.DrawString("No of Cash Bill:" +TotalNoofCashbill, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString("No of Card Payment:" + TotalnoofCreditbill, font, Brushes.Black, 15, y += 22, drawformat);
            graphic.DrawString("Total Amount:" + billamountss, font, Brushes.Black, 15, y += 22, drawformat);
            string paidamounts = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(paidamount))).ToString();
            graphic.DrawString("Total Customer Paid:" + paidamounts, font, Brushes.Black, 15, y += 22, drawformat);
            string Creditamounts = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(Creditamount))).ToString();
            graphic.DrawString("Total Customer Credit:" +Creditamounts , font, Brushes.Black, 15, y += 22, drawformat);
            string CashPayments = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(TotalCashPayment))).ToString();
            graphic.DrawString("Cash Received:" +CashPayments, font, Brushes.Black, 15, y += 22, drawformat);
            string CardPayment= Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(TotalCardPayment))).ToString();
            graphic.DrawString("Card Payments:" +CardPayment, font, Brushes.Black, 15, y += 22, drawformat);
            // The footer uses a smaller 10-point font and fixed x positions instead of the left
            // margin of 15 used above.
            graphic.DrawString("Copyright & POS Solution", new Font("Arial", 10, FontStyle.Bold), Brushes.Black, new Point(22, y += 25));
            graphic.DrawString("possoftware.example", font, Brushes.Black, new Point(37, y += 15));
        }

        /// <summary>
        /// Brings the print panel back for the current bill. iscashbill is set so that Printbill's
        /// print stage can run.
        /// </summary>
        private void button27_Click_1(object sender, EventArgs e)
        {
            iscashbill = true;
            PrintButtonpanel.Visible = true;
        }

        private void panel26_MouseDown(object sender, MouseEventArgs e)
        {
        
        }

        private void panel26_MouseMove(object sender, MouseEventArgs e)
        {
         
        }
        private void panel30_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button32_Click(object sender, EventArgs e)
        {
            FormforNewBill();

        }

        /// <summary>
        /// Returns the form to an empty sale. It clears the customer labels, the item list, the
        /// refund and print flags, the order type and the static loyalty and split-payment values,
        /// takes the next bill number through SelectBillNo, and puts focus back on the barcode box.
        /// </summary>
        private void FormforNewBill()
        {
            CIDlabel.Text = "";
            Cnamelabel.Text = "";
            Pcreditlabel.Text = "0";
            // _List is cleared before ReadyForNewBill runs, so nothing from the last bill's list
            // is left for it.
            _List.Clear();
            ReadyForNewBill();
            notprintproforboxbecsitssendfomunhold = true;
          
            // Controls are enabled again (true, false), reversing the (false, true) set once a
            // bill is saved.
            EnabledorDisAblecontrols(true, false);
            isrefunqty = false;
            PrintButtonpanel.Visible = false;
            Refundbill = false;
            printrefunbill = false;
            changeValuelabel.Text = "";
            TotalAmountBeforeReund = "0";
            CollectionorTakeway = "";
            melneDex.GernalClasses.ResturentsVersionClass.NoofPerson = "";
            SelectBillNo();
            QtytextBox.Clear();
            BarcodeseachtextBox.Enabled = true;
            BarcodeseachtextBox.Focus();         
            Secondcrncylabel.Text = "";
            // The loyalty values are static, so they outlive this bill. Clearing them here stops
            // the next bill from inheriting the previous customer and points.
            melneDex.Loyalty_Program.CustomerPointsDetils.CID = "";
            melneDex.Loyalty_Program.CustomerPointsDetils.Cnmae = "";
            melneDex.Loyalty_Program.CustomerPointsDetils.Points = "";
            melneDex.Loyalty_Program.CustomerPointsDetils.usepointsinbil = false;
            melneDex.Loyalty_Program.CustomerPointsDetils.Gobyloyaltybtn = false;
            notprintproforboxbecsitssendfomunhold = true;
            button34.Visible = false;
            // Split-payment amounts go back to 0 so that a later bill starts with no cash or card
            // portion.
            melneDex.GernalClasses.partialpaymentclass.carfmadepayment = 0;
            melneDex.GernalClasses.partialpaymentclass.cashpayment = 0;
            Amountlabel13.Text = "";
            Paidlabel14.Text = "";
            Printreciptbutton.Text = "Print";
            Deliverybutton41.BackColor = Color.WhiteSmoke;
            changelabel13.Text = "";
            AddItemwithsalepricetextBox.Clear();
        }

        /// <summary>
        /// Prints the receipt in the reduced size. Retail shops use the report receipt; other shops
        /// draw it with printDocument1 through Printbill. During a refund (caption "Refund") every
        /// shop goes through Printbill, which loads the bill and takes back the quantities.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            // A false value sends Printbill to the small-receipt branch instead of printDocument3.
            Printfulpage = false;
            if (GernalClasses.SystemSettings.isreatilshop == "Yes" && !Refundbill)
            {
                // The RetailReceipt instance is neither stored nor shown here; it is only
                // constructed with the bill number and true.
                melneDex.Reportss.ReportForms.RetailReceipt rp = new melneDex.Reportss.ReportForms.RetailReceipt(BillNotextBox.Text, true);
            }
            else
            {
                Printbill();
            }
        }

        /// <summary>
        /// Returns true when the stored procedure returns any non-empty string for the number in
        /// RefundbilnotextBox. An empty result means no bill has that number.
        /// </summary>
        private Boolean Reciptnoexist()
        {
            Boolean value = false;
            string reciptno;
            reciptno = DbAccess.ReturnStringoneparameter("USP_Check_ReciptNo_ExistorNot", RefundbilnotextBox.Text, "@BilNo");
            if (reciptno != string.Empty)
            {
                value = true;
            }
            return value;
        }
        /// <summary>
        /// Runs up to three independent stages in order: load a bill for refund, apply a refund
        /// quantity, then print. They are separate ifs, so one call can run more than one of them
        /// when their flags are set together.
        /// </summary>
        private void Printbill()
        {

            if (Refundbill)
            {
                // A bill is loaded only while filrefundOrNot is false and a number has been typed.
                // An unknown number only shows "Invalid Recipt No" and leaves the grid as it was.
                if (((filrefundOrNot == false)))
                {
                    if ((RefundbilnotextBox.Text != string.Empty))
                    {
                        if ((Reciptnoexist()))
                        {
                            // Refunbilnoveriable keeps the bill number after the textbox is
                            // cleared. The quantity-refund methods use it later to rebind the grid
                            // to the same bill.
                            Refunbilnoveriable = RefundbilnotextBox.Text;
                            dataGridView1.Columns.Clear();
                            dataGridView1.DataSource = GetSolditemsbaseonbillNo(RefundbilnotextBox.Text);

                            // Sums grid column 4 into SubTotaltextBox.
                            InvenToryComputer.Moodels.GridCellSum.CellSum(dataGridView1, 4, SubTotaltextBox);

                            // GetandSetBillDetails sets CIDlabel, which
                            // GetandSetPreviousCreditAmount then reads, so these two calls must
                            // stay in this order.
                            GetandSetBillDetails(RefundbilnotextBox.Text);
                            GetandSetPreviousCreditAmount();
                            CreateGridBtn("Refund", "Ref");
                            HideCellAndAdjustWidth();
                            // The total is recomputed from the bill's items with VAT, and any
                            // stored overall discount is taken off. For example, 50.00 with a
                            // discount of 5 gives 45.00, which overrides the total
                            // GetandSetBillDetails put in the box.
                            double gettotalamountfromgrid = Convert.ToDouble(Gettotalamountwithvatincluded(Refunbilnoveriable));
                            string Convertdobuletostring = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(gettotalamountfromgrid))).ToString();
                            if (discamounttextBox.Text != string.Empty)
                            {
                                double discount1 = Convert.ToDouble(discamounttextBox.Text);
                                double totalaftedisc = gettotalamountfromgrid - discount1;
                                string overalldiscinsertamount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(totalaftedisc))).ToString();
                                Convertdobuletostring = overalldiscinsertamount;
                            }

                            TotaltextBox.Text = Convertdobuletostring;
                            PrintButtonpanel.Visible = false;
                          
                            EnabledorDisAblecontrols(false, false);
                            // TotalAmountBeforeReund keeps the loaded total. Clearing the box lets
                            // it take a refund quantity next.
                            TotalAmountBeforeReund = TotaltextBox.Text;
                            RefundbilnotextBox.Clear();
                        }
                        else
                        {

                            Group.MexgBox mex = new Group.MexgBox();
                            mex.MessageTxt = "Invalid Recipt No";
                            mex.MsgType = "Info";
                            mex.ShowDialog();
                        }

                    }
                }

                // The grid is enabled on every refund call, including calls where no bill was
                // loaded.
                dataGridView1.Enabled = true;
            }

            // The box now holds the quantity to refund for the line picked earlier, and RefundQty
            // is that line's sold quantity. With 5 sold, entering 5 deletes the line, entering 2
            // leaves 3, and entering 6 only shows a message. Stock is returned only when
            // refundGetSID is not "0".
            if (isrefunqty)
            {

                if (Convert.ToDouble(RefundbilnotextBox.Text) == RefundQty)
                {
                    if (refundGetSID != "0")
                    {
                        UpdateStockAfterRefund(refundGetSID, Convert.ToDouble(RefundbilnotextBox.Text));
                    }
                    RefundSameQtyassaledhidecelcrtbtnfractionvalue();
                    PrintButtonpanel.Visible = false;
                }

                if (Convert.ToDouble(RefundbilnotextBox.Text) < RefundQty)
                {
                    if (refundGetSID != "0")
                    {
                        UpdateStockAfterRefund(refundGetSID, Convert.ToDouble(RefundbilnotextBox.Text));
                    }
                    readygridafterreundcretbtnhidelfrectionvalue();
                    PrintButtonpanel.Visible = false;
                }
                if (Convert.ToDouble(RefundbilnotextBox.Text) > RefundQty)
                {
                    MessageBox.Show("Refund Qty acced saled Qty.");
                }
                RefundbilnotextBox.Clear();
            }



            // Printing needs both printbillagainanadagain and iscashbill. Printfulpage then
            // chooses the full-page printDocument3 or the small receipt.
            if (printbillagainanadagain)
            {

                if (iscashbill == true)
                {

                    if (Printfulpage == true)
                    {
                        // bilprintprivew "Yes" previews and "No" prints directly. Any other value
                        // does neither.
                        if (GernalClasses.SystemSettings.bilprintprivew == "Yes")
                        {
                            printPreviewDialog3.Document = printDocument3;
                            printPreviewDialog3.ShowDialog();
                        }

                        if (GernalClasses.SystemSettings.bilprintprivew == "No")
                        {
                            // Fullpageprint holds the printer name for full pages. "No" means no
                            // such printer, so nothing is printed.
                            if (GernalClasses.SystemSettings.Fullpageprint != "No")
                            {
                                printDocument3.PrinterSettings.PrinterName = GernalClasses.SystemSettings.Fullpageprint;
                                printDocument3.Print();
                            }
                        }
                    }
                    else
                    {
                        if (GernalClasses.SystemSettings.bilprintprivew == "Yes")
                        {
                            // Retail shops get the RetailReceipt report, constructed with false,
                            // in both preview and direct modes. Other shops use printDocument1.
                            if (GernalClasses.SystemSettings.isreatilshop == "Yes")
                            {
                                melneDex.Reportss.ReportForms.RetailReceipt rr = new melneDex.Reportss.ReportForms.RetailReceipt(BillNotextBox.Text, false);
                            }
                            else
                            {
                                printPreviewDialog1.Document = printDocument1;
                                printPreviewDialog1.ShowDialog();
                            }
                        }
                        if (GernalClasses.SystemSettings.bilprintprivew == "No")
                        {
                            if (GernalClasses.SystemSettings.isreatilshop == "Yes")
                            {
                                melneDex.Reportss.ReportForms.RetailReceipt rr = new melneDex.Reportss.ReportForms.RetailReceipt(BillNotextBox.Text, false);
                            }
                            else
                            {
                                printDocument1.Print();
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Shows the customer's earlier credit to two decimals. It is skipped when the customer ID
        /// is "0", in which case Pcreditlabel keeps its last value.
        /// </summary>
        private void GetandSetPreviousCreditAmount()
        {
            if (CIDlabel.Text != "0")
            {

                String creditamount = GetcreditAmount();
                string creditamount1 = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(creditamount))).ToString();
                Pcreditlabel.Text = creditamount1;


            }
        }

        /// <summary>
        /// Handles a full refund of a line: the sold item identified by Getsaleditemsr is deleted,
        /// the grid is rebound to the refunded bill, and the subtotal and row count are recomputed.
        /// </summary>
        private void RefundSameQtyassaledhidecelcrtbtnfractionvalue()
        {
            DeleteSaleditem(Getsaleditemsr);
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(Refunbilnoveriable);


            CreateGridBtn("Refund", "Ref");
            HideCellAndAdjustWidth();
            double gettotalamountfromgrid = Convert.ToDouble(Gettotalamountwithvatincluded(Refunbilnoveriable));

            string Convertdobuletostring = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(gettotalamountfromgrid))).ToString();
            SubTotaltextBox.Text = Convertdobuletostring;

            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
        }

        /// <summary>
        /// Part of a line is refunded. QtytextBox gets what remains, e.g. 5 sold less 2 refunded
        /// leaves 3, and the line is updated to it. The columns are hidden here by index.
        /// </summary>
        private void readygridafterreundcretbtnhidelfrectionvalue()
        {
            QtytextBox.Clear();
            // The quantity handler would rebind the grid to the new bill, not the refunded one, so
            // it is detached while the remainder is set and the line is updated directly.
            QtytextBox.TextChanged -= new EventHandler(QtytextBox_TextChanged);
            QtytextBox.Text = (RefundQty - Convert.ToDouble(RefundbilnotextBox.Text)).ToString();
            QtytextBox.TextChanged += new EventHandler(QtytextBox_TextChanged);
            updateqtyQty();
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(Refunbilnoveriable);
            // These indexes assume the column order returned by GetSolditemsbaseonbillNo, so a
            // change there changes which columns are hidden. The button column is added afterwards
            // and is not affected.
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[5].Visible = false;
            dataGridView1.Columns[6].Visible = false;
            dataGridView1.Columns[7].Visible = false;
            CreateGridBtn("Refund", "Ref");
            double gettotalamountfromgrid = Convert.ToDouble(Gettotalamountwithvatincluded(Refunbilnoveriable));
            string Convertdobuletostring = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(gettotalamountfromgrid))).ToString();
            SubTotaltextBox.Text = Convertdobuletostring;
            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
        }

        /// <summary>
        /// Rebinds the grid to the remembered refund bill, adds the Refund button column and
        /// adjusts widths, without clearing the old columns first.
        /// </summary>
        private void Getrefundbidetilsandhidecolumns()
        {
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(Refunbilnoveriable);
            CreateGridBtn("Refund", "Ref");
            HideCellAndAdjustWidth();
        }

        /// <summary>
        /// Loads a stored bill's header from the first returned row: amounts, discount, bill type,
        /// customer, remarks and discount reason. When no row comes back, every field is left
        /// unchanged.
        /// </summary>
        private void GetandSetBillDetails(string refunbilno)
        {
            DataTable dt = DbAccess.Oneperameter("USP_Selct_CustomerblDetils_Baseon_BilNo", refunbilno, "@BilNo");
            if (dt.Rows.Count > 0)
            {
                DataRow drow = dt.Rows[0];
                TotaltextBox.Text = drow["Billamount"].ToString();
                discamounttextBox.Text = drow["Overalldiscount"].ToString();
                string insertpaidamount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(drow["paidamount"]))).ToString();
                PaidtextBox.Text = insertpaidamount.ToString();
                string billtype = drow["BillType"].ToString();

                // Any bill type other than "Cash" or "Credit" is treated as card or other, and its
                // name is kept in Othertypeofbill.
                if(billtype != "Cash" &&  billtype != "Credit")
                {
                    
                    iscardpayment = true;
                    Othertypeofbill = billtype;
                }
                // The total box ends up holding the paid amount, replacing the Billamount value
                // written above.
                TotaltextBox.Text = insertpaidamount;
                CIDlabel.Text = drow["CustomID"].ToString();
                Cnamelabel.Text = drow["Firstname"].ToString();
                CollectionorTakeway = drow["Remarks"].ToString();
                disreasonlbl = drow["dislbl"].ToString();

               // A split payment is stored as "cash,card" in PartialPayment. For example,
               // "20,15.5" sets cash to 20 and card to 15.5.
               if(Othertypeofbill== "SPLIT PAYMENT")
                {
                    string parrtialpayment = drow["PartialPayment"].ToString();
                   string[] paymentarry= parrtialpayment.Split(',');
                    melneDex.GernalClasses.partialpaymentclass.cashpayment = Convert.ToDouble(paymentarry[0]);
                    melneDex.GernalClasses.partialpaymentclass.carfmadepayment = Convert.ToDouble(paymentarry[1]);

                }
            }
        }

        /// <summary>
        /// Completes a cash sale. With a total of 18.40 and 20 paid, change is about 1.60 and
        /// credit about -1.60, so the sale goes through. With 15 paid, credit is 3.40 and only the
        /// warning is shown.
        /// </summary>
        private void Billiscash()
        {
            double totalbillamount = Convert.ToDouble(TotaltextBox.Text);

            if (PaidtextBox.Text == string.Empty)
            {
                PaidtextBox.Text = TotaltextBox.Text;
            }
            double paidamount = Convert.ToDouble(PaidtextBox.Text);

             // This assigns the form-level change field rather than a local, so the value stays
             // available after the method returns.
             change = paidamount - totalbillamount;
            double creditamounts = totalbillamount - paidamount;
            if (creditamounts > 0)
            {
                InvenToryComputer.Moodels.MessageBoxClass.ShowWarningMessage("Customer is creditor please Use Credit Button for process this bill", "Warn");
            }

            else
            {
                iscardpayment = false;
                // Nothing is saved or printed unless the grid has a data source.
                if (dataGridView1.DataSource != null)
                {
                    if (PaidtextBox.Text == string.Empty)
                    {
                        PaidtextBox.Text = TotaltextBox.Text;
                    }
                    Group.MexgBox ss = new Group.MexgBox();
                    string changeamount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(change))).ToString();                 
                    GetandSetCutsomerDetilForBill();
                    UpdateStock();                   
                    string billtypetoupdatedebitordcposoterpayment = "Cash";
                    // The credit passed here is zero or negative, because a positive credit was
                    // turned away above.
                    Savestock(billtypetoupdatedebitordcposoterpayment, change, creditamounts, "Local Sale", "Paid");

                    FillListforprintingItems(BillNotextBox.Text);

                    // Unlike Printbill, this path always uses printDocument1, even for retail
                    // shops.
                    if (GernalClasses.SystemSettings.bilprintprivew == "Yes")
                    {
                        printPreviewDialog1.Document = printDocument1;
                        printPreviewDialog1.ShowDialog();
                    }

                    if (GernalClasses.SystemSettings.bilprintprivew == "No")
                    {
                        printDocument1.Print();
                    }
                }
            }

        }

        private void button27_Click_2(object sender, EventArgs e)
        {
       
             ScanandShowLoyaltyCardpanel();
        }

        /// <summary>
        /// With items on the bill, this opens the customer search with the subtotal and reads the
        /// choice from the static CustomerPointsDetils. With an empty bill, it opens the search
        /// limited to active cards, and nothing on the bill changes afterwards.
        /// </summary>
        private void ScanandShowLoyaltyCardpanel()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                melneDex.Loyalty_Program.SearchCutsomerForm SFCForm = new melneDex.Loyalty_Program.SearchCutsomerForm();

                SFCForm.Bilamount = SubTotaltextBox.Text;
                SFCForm.ShowDialog();

                if (melneDex.Loyalty_Program.CustomerPointsDetils.CID != "" && melneDex.Loyalty_Program.CustomerPointsDetils.CID != null)
                {
                    // Choosing the customer already on the bill is refused, so points are not
                    // added to the bill twice.
                    if (CIDlabel.Text == melneDex.Loyalty_Program.CustomerPointsDetils.CID)
                    {
                        Group.MexgBox mex = new Group.MexgBox();
                        mex.MessageTxt = "Loyalty Points already added, remove and ADD again.";
                        mex.MsgType = "Info";
                        mex.ShowDialog();
                    }
                    else
                    {
                        CIDlabel.Text = melneDex.Loyalty_Program.CustomerPointsDetils.CID;
                        Cnamelabel.Text = melneDex.Loyalty_Program.CustomerPointsDetils.Cnmae;
                        melneDex.Loyalty_Program.CustomerPointsDetils.Gobyloyaltybtn = true;
                        if (melneDex.Loyalty_Program.CustomerPointsDetils.usepointsinbil == true)
                        {
                            if (melneDex.Loyalty_Program.CustomerPointsDetils.Points != "0" && melneDex.Loyalty_Program.CustomerPointsDetils.Points != null)
                            {

                                // Points become money as points times pointsrate. 200 points at a
                                // rate of 0.01 give 2, which is added as a "Loyalty Points" line
                                // through the sale-price box, and the box is then cleared.
                                double amountypoints = Convert.ToDouble(melneDex.Loyalty_Program.CustomerPointsDetils.Points) * Convert.ToDouble(GernalClasses.SystemSettings.pointsrate);

                                AddItemwithsalepricetextBox.Text = amountypoints.ToString();
                                MakecateasproandShowinGrid("Loyalty Points", "Loyalty Points");
                                GetandSetSaledItemdetilsBaseonBilNo();
                                AddItemwithsalepricetextBox.Clear();
                            }
                        }
                        else
                        {
                            // When points are not redeemed, the balance is only displayed.
                            CustomerPointslabel.Text = melneDex.Loyalty_Program.CustomerPointsDetils.Points;
                        }

                        GetcustomdetailsbaseonCID();
                        // Reward points are calculated only when both the total and the customer
                        // ID are set. Gobyloyaltybtn is then cleared so that later paths see it as
                        // false.
                        if (TotaltextBox.Text != string.Empty && TotaltextBox.Text != "" && TotaltextBox.Text != null)
                        {
                            if (CIDlabel.Text != string.Empty && CIDlabel.Text != "" && CIDlabel.Text != null)
                            {
                                CalculatesRewardpoints();
                            }
                        }
                        melneDex.Loyalty_Program.CustomerPointsDetils.Gobyloyaltybtn = false;
                    }
                }
            }
            else
            {
                melneDex.Loyalty_Program.SearchCutsomerForm SFCForm = new melneDex.Loyalty_Program.SearchCutsomerForm();
                SFCForm.onlyactivecard = true;
                SFCForm.ShowDialog();
            }
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Refund mode can only start while the grid is empty. It sets Refundbill, clears
        /// filrefundOrNot so the next Printbill treats the box as a bill number, and renames the
        /// print button to "Refund".
        /// </summary>
        private void Refundbutton2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count <= 0)
            {
                Refundbill = true;
                filrefundOrNot = false;
                PrintButtonpanel.Visible = true;
                Changelabel.Text = "Bill No :";
                RefundbilnotextBox.Visible = true;
                Refundbutton2.Enabled = true;
                RefundbilnotextBox.Focus();
                button34.Visible = true;
                Printreciptbutton.Text = "Refund";
            }
            else
            {
                Group.MexgBox mex = new Group.MexgBox();
                mex.MessageTxt = "Please First Complete the process of Curent Bill";
                mex.MsgType = "Warn";
                mex.ShowDialog();
            }

        }

        private void RefundbilnotextBox_MouseEnter(object sender, EventArgs e)
        {
            ActiveControle= (Control)sender;
        }
       
        private void printDocument3_PrintPage(object sender, PrintPageEventArgs e) 
        {
        }

        /// <summary>
        /// Sets Printfulpage and opens the A4 bill form for the current bill number.
        /// </summary>
        private void Printfulpagebutton2_Click(object sender, EventArgs e)
        {
            Printfulpage = true;
            melneDex.Reportss.ReportForms.A4_Size_Bill A4bill = new melneDex.Reportss.ReportForms.A4_Size_Bill();
            A4bill.BillNo = BillNotextBox.Text;
            A4bill.ShowDialog();
        }

        /// <summary>
        /// Opens quick product entry with the barcode typed so far. If a barcode comes back, that
        /// product is sold on the current bill and the line details are refreshed.
        /// </summary>
        private void Addprobutton_Click(object sender, EventArgs e)
        {
            melneDex.Group.AddQuick_Producst ss = new melneDex.Group.AddQuick_Producst();
            ss.getbarcode = BarcodeseachtextBox.Text;
            ss.ShowDialog();
            BarcodeseachtextBox.Clear();
            if (ss.barcode != null && ss.barcode != string.Empty)
            {
                BarcodeseachtextBox.Text = ss.barcode;
                Saleditembaseonbarcode(ss.barcode, "");
                GetandSetSaledItemdetilsBaseonBilNo();
                BarcodeseachtextBox.Clear();
                BarcodeseachtextBox.Focus();
            }
        }

        private void RefundbilnotextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Decimals are allowed because the same box takes both a bill number and a refund
            // quantity.
            InvenToryComputer.Validation.Ristriction.NumberwithDecimal(sender, e);
        }

        private void AddItemwithsalepricetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With Pointsforamount "Yes" only whole numbers may be typed; with "No" decimals are
            // allowed.
            if (GernalClasses.SystemSettings.Pointsforamount == "Yes")
            {
                InvenToryComputer.Validation.Ristriction.OnlyNumericValues(e);
            }
            if (GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                InvenToryComputer.Validation.Ristriction.NumberwithDecimal(sender, e);
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            

        }

        private void SearchNoaftercallbutton_Click(object sender, EventArgs e)
        {
            Add_Customer SFCForm = new Add_Customer();
            SFCForm.IscolerID = true;
            SFCForm.ShowDialog();
        }

        private void Findbutton_Click(object sender, EventArgs e)
        {
            melneDex.Group.DeliveryFormDetails DFD = new melneDex.Group.DeliveryFormDetails();
            DFD.ShowDialog();
        }

        private void panel16_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// After the offers popup closes, the grid is rebuilt from the stored bill with a Delete
        /// button column, and the subtotal and row count are recomputed.
        /// </summary>
        private void Groupsbutton2_Click(object sender, EventArgs e)
        {
            Group.Offers_inSale_Form_Popup_Form frm = new Group.Offers_inSale_Form_Popup_Form();
            frm.BilID = BillNotextBox.Text;
            frm.ShowDialog();
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
            CreateGridBtn("Delete", "X");

            double gettotalamountfromgrid = Convert.ToDouble(Gettotalamountwithvatincluded(BillNotextBox.Text));
            string Convertdobuletostring = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(gettotalamountfromgrid))).ToString();
            SubTotaltextBox.Text = Convertdobuletostring;
            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
            AddItemwithsalepricetextBox.Clear();
            HideCellAndAdjustWidth();
            BarcodeseachtextBox.Focus();
        }

        private void OnlineOrderbutton_Click(object sender, EventArgs e)
        {
            melneDex.Group.Customer_Remarks cusr = new melneDex.Group.Customer_Remarks();
            cusr.Remarks = Remarkslabel.Text;
            cusr.ShowDialog();
            Remarkslabel.Text = cusr.Throughremarks;
            BarcodeseachtextBox.Focus();
        }

        private void panel26_Paint(object sender, PaintEventArgs e)
        {

        }

        private void SubcategoryflowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Each order-type button highlights itself yellow, returns the other three to WhiteSmoke
        /// and sets CollectionorTakeway. Collection and Delivery load customer details first.
        /// Collection, Takeaway and Delivery ask for a time, which is kept in time.
        /// </summary>
        private void Collectionbutton_Click(object sender, EventArgs e)
        {
            GetandSetCustomerDetils();
            Collectionbutton.BackColor = Color.Yellow;
            TakeAwybutton.BackColor = Color.WhiteSmoke;
            Dineinbutton33.BackColor = Color.WhiteSmoke;
            Deliverybutton41.BackColor = Color.WhiteSmoke;
            CollectionorTakeway = "COLLECTION";
            BarcodeseachtextBox.Focus();
            melneDex.Group.DelierytakeAwayoption_CallerID Dto = new melneDex.Group.DelierytakeAwayoption_CallerID();
            Dto.isfromcustomer = true;
            Dto.ShowDialog();
             time = Dto.Time;
        }

        private void printPreviewDialog2_Load(object sender, EventArgs e)
        {

        }

        private void TakeAwybutton_Click(object sender, EventArgs e)
        {
            TakeAwybutton.BackColor = Color.Yellow;
            Collectionbutton.BackColor = Color.WhiteSmoke;
            Dineinbutton33.BackColor = Color.WhiteSmoke;
            Deliverybutton41.BackColor = Color.WhiteSmoke;
            CollectionorTakeway = "TAKEAWAY";
            BarcodeseachtextBox.Focus();
            melneDex.Group.DelierytakeAwayoption_CallerID Dto = new melneDex.Group.DelierytakeAwayoption_CallerID();
            Dto.isfromcustomer = true;
            Dto.ShowDialog();
             time = Dto.Time;
        }

        /// <summary>
        /// Dine in sets no time; it asks for the number of people instead.
        /// </summary>
        private void Dineinbutton33_Click(object sender, EventArgs e)
        {
            Dineinbutton33.BackColor = Color.Yellow;
            Collectionbutton.BackColor = Color.WhiteSmoke;
            TakeAwybutton.BackColor = Color.WhiteSmoke;
            Deliverybutton41.BackColor = Color.WhiteSmoke;
            CollectionorTakeway = "Dine in";
            melneDex.Resturent.NoofPeople NF = new melneDex.Resturent.NoofPeople();
            NF.ShowDialog();
            BarcodeseachtextBox.Focus();
        }

        private void Deliverybutton41_Click(object sender, EventArgs e)
        {
            GetandSetCustomerDetils();
            Deliverybutton41.BackColor = Color.Yellow;
            Dineinbutton33.BackColor = Color.WhiteSmoke;
            Collectionbutton.BackColor = Color.WhiteSmoke;
            TakeAwybutton.BackColor = Color.WhiteSmoke;
            CollectionorTakeway = "DELIVERY";
            BarcodeseachtextBox.Focus();
            melneDex.Group.DelierytakeAwayoption_CallerID Dto = new melneDex.Group.DelierytakeAwayoption_CallerID();
            Dto.isfromcustomer = true;
            Dto.ShowDialog();
             time = Dto.Time;
        }

        /// <summary>
        /// Brings back a held bill through Unholdbill and returns focus to the barcode box for
        /// scanning.
        /// </summary>
        private void Orderlistbutton40_Click(object sender, EventArgs e)
        {
            Unholdbill();
            BarcodeseachtextBox.Focus();
        }
    }
}
