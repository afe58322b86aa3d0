/*
 * Runs the sale screen of a point-of-sale form: keypad and quick-amount buttons fill text boxes,
 * the totals handler derives discount and total from those boxes, and the miscellaneous VAT and
 * NON VAT buttons add items to the current bill through a category dialog. The form's text boxes
 * and labels hold the bill state, and the bill number in BillNotextBox ties the grid to its
 * Sold_Items_Details rows. Voiding deletes those rows and resets the screen. A credit sale
 * normalises the paid amount, computes credit as total minus paid and checks it against the
 * customer's limit. It then updates stock, saves the sale, raises the customer's credit and
 * prints. Printing goes to as many as four configured printers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using FoxLearn.License;
using InvenToryComputer.Moodels;
using WebSocketSharp;
using Application = System.Windows.Forms.Application;
using Newtonsoft.Json;
using System.Collections.Generic;
using Twilio;
using RetailShop_POS.Group;
using RetailShop_POS.GernalClasses;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Checks four independent settings in order, and each one equal to "Yes" (case-sensitive)
        /// sets the printer name and prints, so one document can print up to four times. The
        /// PrinterName left on the document afterwards is the last printer used.
        /// </summary>
        private void printdirectPrintReport(PrintDocument printDocumentName)
        {
            if(RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint=="Yes")
            {
                printDocumentName.PrinterSettings.PrinterName = GernalClasses.SystemSettings.DirrectPrinterName;
                printDocumentName.Print();
            }
            if (RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint2 == "Yes")
            {
                printDocumentName.PrinterSettings.PrinterName = GernalClasses.SystemSettings.DirrectPrinterName2;
                printDocumentName.Print();
            }
            if (RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint3 == "Yes")
            {
                printDocumentName.PrinterSettings.PrinterName = GernalClasses.SystemSettings.DirrectPrinterName3;
                printDocumentName.Print();
            }
            if (RetailShop_POS.GernalClasses.SystemSettings.DirrectPrint4 == "Yes")
            {
                printDocumentName.PrinterSettings.PrinterName = GernalClasses.SystemSettings.DirrectPrinterName4;
                printDocumentName.Print();
            }
        }

        /// <summary>
        /// Records a refund bill through USP_UpdateBilHisAfterrefund, reading every value from the
        /// form's current controls, so the form must still show the refunded bill when this is
        /// called. The connection is closed by the using block even if the command throws.
        /// </summary>
        private void UpdateBilHiistory(string billno, string billtype)
        {
             using (SqlConnection cnn = new SqlConnection(DbConfigClass.connectDb()))
            {
                cnn.Open();

                SqlCommand cmd = new SqlCommand("USP_UpdateBilHisAfterrefund", cnn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@BilNo", billno);
                cmd.Parameters.AddWithValue("@Billdate",dateTimePicker1.Value);
                // An empty customer label is left as "0" instead of blank; this command does not
                // pass the label as a parameter.
                if(CIDlabel.Text==string.Empty)
                {
                    CIDlabel.Text = "0";
                }
                cmd.Parameters.AddWithValue("@EmID", Emidlabel.Text);
                cmd.Parameters.AddWithValue("@Billamount", SubTotaltextBox.Text);
                // The overall discount is sent only while the grid has rows; an empty grid records
                // "0" whatever the discount box holds.
                if(dataGridView1.Rows.Count>0)
                {
                    cmd.Parameters.AddWithValue("@Overalldiscount", discamounttextBox.Text);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@Overalldiscount", "0");
                }
                cmd.Parameters.AddWithValue("@Receableamount",TotaltextBox.Text);
                // Cash and Card bills record the paid amount as exactly the receivable total; any
                // other bill type records what was typed in the paid box.
                if(billtype=="Cash"||billtype=="Card")
                {
                    cmd.Parameters.AddWithValue("@paidamount", TotaltextBox.Text);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@paidamount", PaidtextBox.Text);
                }
                cmd.Parameters.AddWithValue("@Previouscredit", Pcreditlabel.Text);
                cmd.Parameters.AddWithValue("@Closingbalnce",0+Convert.ToDouble(Pcreditlabel.Text));
                double profit;
                profit =CalculateVat();
                cmd.Parameters.AddWithValue("@Profit",profit);
                cmd.Parameters.AddWithValue("@Remarks","Refund Bill");
                cmd.Parameters.AddWithValue("@Typeofsale","Local Sale");
                cmd.Parameters.AddWithValue("@BillType", billtype);
                cmd.Parameters.AddWithValue("@Change",change);
                cmd.ExecuteNonQuery();

            }
        
        }
        /// <summary>
        /// Resets the screen for the next sale: it clears fields, rebuilds the category buttons,
        /// selects the bill number, and then returns focus to the barcode box so scanning can start
        /// straight away. The discount text is set to "0.00 " with a trailing space.
        /// </summary>
        private void ReadyForNewBill()
        {
            cleallfields();
            Makecategorybuttons();
            SelectBillNo();
            BarcodeseachtextBox.Focus();
            dateTimePicker1.Value = DateTime.Now;
            dataGridView1.Columns.Clear();
            discamounttextBox.Text = "0.00 ";
            Countrowslabel.Text = "";
            numariccodepanel.Visible = false;
            RefundbilnotextBox.Clear();
            CustomerPointslabel.Text = "0";
            Remarkslabel.Text = "";

        }
        /// <summary>
        /// Adds one to the quantity only when Getsaleditemsr is non-null. A blank box is treated as
        /// 0, so the first press gives "1".
        /// </summary>
        private void addqtybutton_Click(object sender, EventArgs e)
        {
            if (Getsaleditemsr != null)
            {
                if (QtytextBox.Text == "")
                {
                    QtytextBox.Text = "0";
                    double qty = Convert.ToDouble(QtytextBox.Text);
                    double addqty = qty + 1;
                    QtytextBox.Text = addqty.ToString();

                }
                else
                {
                    double qty = Convert.ToDouble(QtytextBox.Text);
                    double addqty = qty + 1;
                    QtytextBox.Text = addqty.ToString();

                }
            }
            // Focus goes back to the barcode box after every keypad press, so scanner input keeps
            // landing in the right control.
            BarcodeseachtextBox.Focus();


        }

        /// <summary>
        /// Subtracts one unless the box reads exactly "1" or is empty, e.g. "3" becomes "2". The
        /// guard is a text comparison, not a numeric one.
        /// </summary>
        private void Subqtybutton_Click(object sender, EventArgs e)
        {
            if (QtytextBox.Text != "1")
            {
                if (QtytextBox.Text != string.Empty)
                {
                    double qty = Convert.ToDouble(QtytextBox.Text);
                    double Subqty = qty - 1;
                    QtytextBox.Text = Subqty.ToString();
                }
            }
            BarcodeseachtextBox.Focus();

        }

        /// <summary>
        /// Recalculates discount and total whenever the subtotal text changes, except on refund
        /// bills. Zero and blank are tested as the literal strings "", "0" and "0.00".
        /// </summary>
        private void TotalAmounttextBox_TextChanged(object sender, EventArgs e)
        {
            if(Refundbill==false)
            {
                if (discpercentagetextBox.Text != string.Empty && discpercentagetextBox.Text != "0" && discpercentagetextBox.Text != "0.00"
                    && SubTotaltextBox.Text != string.Empty && SubTotaltextBox.Text != "0" && SubTotaltextBox.Text != "0.00")
                {
                    // The discount amount is percentage of subtotal, e.g. 10 and 250 give 25.
                    // Formatting with "0.00" and parsing back into a decimal keeps two decimal
                    // places, so the box shows "25.00".
                    double dp = Convert.ToDouble(discpercentagetextBox.Text);
                    double subtotal = Convert.ToDouble(SubTotaltextBox.Text);
                    double discamount = dp / 100 * subtotal;

                    Decimal dpc = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(discamount)));
                    string discam = (dpc).ToString();
                    discamounttextBox.Text = discam;
                }

                // With Vatstate "Exclude", the VAT is the sum of grid column index 11 written into
                // the VAT box, and the total is subtotal plus that VAT, e.g. 100 + 15 shows
                // "115.00". Otherwise the total is the subtotal rounded to two places. The
                // discount amount computed above is not subtracted in this method.
                if (SubTotaltextBox.Text != "" && SubTotaltextBox.Text != "0" && SubTotaltextBox.Text != "0.00")
                {
                    double Subtotaa = Convert.ToDouble(SubTotaltextBox.Text);
                    if(ShoopinfoForReportscls.Vatstate=="Exclude")
                    {
                        double Total;
                        InvenToryComputer.Moodels.GridCellSum.CellSum(dataGridView1, 11, VatTaxtBoxtextBox);
                        if (VatTaxtBoxtextBox.Text == "" || VatTaxtBoxtextBox.Text == null)
                        {
                            VatTaxtBoxtextBox.Text = "0";
                        }
                        Total = Subtotaa + Convert.ToDouble(VatTaxtBoxtextBox.Text);

                        Decimal t = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(Total)));
                        string Tota = (t).ToString();
                        TotaltextBox.Text = Tota;
                    }
                    else
                    {
                        Decimal T = Convert.ToDecimal(String.Format("{0:0.00}", Convert.ToDecimal(Subtotaa)));
                        string dbTotaltextBox = (T ).ToString();
                        TotaltextBox.Text = dbTotaltextBox;
                    }
                }
            }
        }
        private void panel8_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Keypad "00" key: it appends two zeros to the price entry, which matters in points mode,
        /// where the last two digits are the fraction.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text = AddItemwithsalepricetextBox.Text + "00";
        }

        /// <summary>
        /// Quick-tender button: it copies the button's caption into the paid box. When
        /// Pointsforamount is anything but "No" it appends "00", following the same entry
        /// convention as GetpricewithPoints, where the last two digits are the fractional part. For
        /// example, caption 50 gives "5000".
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            PaidtextBox.Clear();
            var btn = button8.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
        }

        /// <summary>
        /// Same as button8_Click, using this button's caption.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            PaidtextBox.Clear();
            var btn = button28.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
        }
       

        /// <summary>
        /// Same as button8_Click, using this button's caption.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            PaidtextBox.Clear();
            var btn = button29.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
        }

        /// <summary>
        /// Same as button8_Click, using this button's caption.
        /// </summary>
        private void button30_Click_1(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            PaidtextBox.Clear();
            var btn = button30.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
        }

        /// <summary>
        /// Same as button8_Click, using this button's caption; focus moves to the barcode box after
        /// the paid box is filled instead of before.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            PaidtextBox.Clear();
            var btn = button23.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Same as button8_Click, using this button's caption.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            PaidtextBox.Clear();
            var btn = button22.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
        }

        /// <summary>
        /// Same as button8_Click, using this button's caption.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            PaidtextBox.Clear();
            var btn = button21.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
        }

        /// <summary>
        /// Same as button8_Click, using this button's caption.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            PaidtextBox.Clear();
            var btn = button20.Text;
            string p = btn;
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                PaidtextBox.Text = p.Trim();
            }
            else
            {
                PaidtextBox.Text = p.Trim() + "00";
            }
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }
   
        /// <summary>
        /// A decimal point is accepted only when Pointsforamount is "No"; in points mode the
        /// decimal position is implied by the last two digits.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            if(RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount=="No")
            {
            AddItemwithsalepricetextBox.Text = AddItemwithsalepricetextBox.Text + ".";
             }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Clear();
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Backspace for the price entry: it drops the last character, and an empty entry is left
        /// unchanged.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
           
            BarcodeseachtextBox.Focus();
            try
            {
                string text = AddItemwithsalepricetextBox.Text;
                if (text.Length >= 1) text = text.Substring(0, text.Length - 1);
                AddItemwithsalepricetextBox.Text = text;
            }
            catch
            {

            }


        }

        /// <summary>
        /// Opens the category product dialog for category "VAT" on the current bill, passing the
        /// entered price. After the modal dialog closes it reloads the bill's sold items and clears
        /// the entry. An empty entry shows a warning instead.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            if(AddItemwithsalepricetextBox.Text!=string.Empty)
            {
                melneDex.Group.ProductFormBaseonCategory cs = new melneDex.Group.ProductFormBaseonCategory(null);
                cs.Catname = "VAT";
                cs.BilNo = BillNotextBox.Text;
                cs.iscategory = true;
                if (AddItemwithsalepricetextBox.Text != string.Empty)
                {
                    string itemsaleprice = GetpricewithPoints();
                    cs.Itemwithsaleprice = itemsaleprice;
                }
                cs.ShowDialog();
                GetandSetSaledItemdetilsBaseonBilNo();
                AddItemwithsalepricetextBox.Clear();
            }
            else
            {
                MexgBox cs = new MexgBox();
                cs.MsgType = "Warn";
                cs.MessageTxt = "There is no Amount Enter";
                cs.ShowDialog();
            }
            BarcodeseachtextBox.Focus();
        }
        /// <summary>
        /// Converts the price entry to a decimal string when the last two digits mean the fraction:
        /// "5" gives "0.05", "25" gives "0.25" and "1250" gives "12.50". An empty entry gives
        /// "0.00". When Pointsforamount is "No", the raw text is returned unchanged, whatever the
        /// branches above produced.
        /// </summary>
        private string GetpricewithPoints()
        {
            int totaldigitforbilamount = AddItemwithsalepricetextBox.TextLength;
            string fianalPrice = "0.00";
            if (totaldigitforbilamount == 1)
            {
                fianalPrice = "0.0" + AddItemwithsalepricetextBox.Text;
            }
            if (totaldigitforbilamount == 2)
            {

                fianalPrice = "0." + AddItemwithsalepricetextBox.Text;
            }
            if (totaldigitforbilamount > 2)
            {

                string s;
                string s1;
                s = AddItemwithsalepricetextBox.Text;
                s1 = s.Substring(s.Length - 2);
                string withoutlas2digi = s.Remove(s.Length - 2);
                string bilamounttosave = withoutlas2digi + "." + s1;
                fianalPrice = bilamounttosave;

            }
            if (RetailShop_POS.GernalClasses.SystemSettings.Pointsforamount == "No")
            {
                fianalPrice = AddItemwithsalepricetextBox.Text;
            }
            return fianalPrice;
        }
        /// <summary>
        /// Delegates to SaveDetails.GetandSetproID and returns its result.
        /// </summary>
        private string GetandSetproID()
        {
           return melneDex.Moodels.SaveDetails.GetandSetproID();
        }
        /// <summary>
        /// Delegates to SaveDetails.getshopVat and returns its result.
        /// </summary>
        private string getshopVat()
        {
          return melneDex.Moodels.SaveDetails.getshopVat();
        }
        /// <summary>
        /// Returns the scalar from USP_Select_MisVatpro_ID for the given name. Convert.ToString
        /// turns a null or DBNull result into an empty string, so a missing name yields "" rather
        /// than the initial "0".
        /// </summary>
        private string GetMisVatproid(string misvat)
        {
            string proid = "0";
            using (SqlConnection cnn = new SqlConnection(DbConfigClass.connectDb()))
            {
                cnn.Open();

                SqlCommand cmd = new SqlCommand("USP_Select_MisVatpro_ID", cnn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Name", misvat);
                proid = Convert.ToString(cmd.ExecuteScalar());
            }
            return proid;
        }
        /// <summary>
        /// Delegates to SaveDetails.Misitemexist with the given name.
        /// </summary>
        private bool MisVatexist(string misvat)
        {
            return melneDex.Moodels.SaveDetails.Misitemexist(misvat);
        }
        /// <summary>
        /// Passes all four arguments through to SaveDetails.SaveprowithName.
        /// </summary>
        private void saveprowithmisvatname(string shoppvat, string misvat,long ProIDforSave,string isnoVat)
        {
            melneDex.Moodels.SaveDetails.SaveprowithName(shoppvat, misvat,ProIDforSave,isnoVat);
        }

        /// <summary>
        /// Same flow as button41_Click for category "NON VAT", except the entry is cleared before
        /// the bill's items are reloaded.
        /// </summary>
        private void MisNonVatbutton_Click(object sender, EventArgs e)
        {
            if (AddItemwithsalepricetextBox.Text != string.Empty)
            {
                melneDex.Group.ProductFormBaseonCategory cs = new melneDex.Group.ProductFormBaseonCategory(null);
                cs.Catname = "NON VAT";
                cs.BilNo = BillNotextBox.Text;
                cs.iscategory = true;
                if (AddItemwithsalepricetextBox.Text != string.Empty)
                {
                    string itemsaleprice = GetpricewithPoints();
                    cs.Itemwithsaleprice = itemsaleprice;
                }
                cs.ShowDialog();
                AddItemwithsalepricetextBox.Clear();
                GetandSetSaledItemdetilsBaseonBilNo();
            }
            else
            {
                MexgBox cs = new MexgBox();
                cs.MsgType = "Warn";
                cs.MessageTxt = "There is no Amount Enter";
                cs.ShowDialog();
            }
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Records the focused box in ActiveControle so keypad input can be routed to it.
        /// </summary>
        private void AddItemwithsalepricetextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = (Control)sender;

        }

        /// <summary>
        /// Also shows the numeric pad at a fixed position over the form for entering the paid
        /// amount.
        /// </summary>
        private void PaidtextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = (Control)sender;
            numariccodepanel.Top = 90;
            numariccodepanel.Left = 80;
            numariccodepanel.Visible = true;

        }

        private void Linediscbutton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When a subtotal exists, entering the percentage box opens the Linedisc dialog modally
        /// and copies its discount value into the box.
        /// </summary>
        private void discpercentagetextBox_Enter(object sender, EventArgs e)
        {
            if (SubTotaltextBox.Text != string.Empty)
            {
                Linedisc cs = new Linedisc();
                cs.ShowDialog();
                discpercentagetextBox.Text = cs.discount;
            }
            ActiveControle = (Control)sender;
        }

        private void discamounttextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = (Control)sender;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            VoidBill();
        }

        /// <summary>
        /// Asks for confirmation, then wipes the current bill. The subtotal-total handler is
        /// detached first, so clearing and zeroing the boxes does not trigger recalculation partway
        /// through, and it is reattached at the end.
        /// </summary>
        private void VoidBill()
        {
            MexgBox cs = new MexgBox();
            cs.MessageTxt = "Do You want to Void.";
            cs.MsgType = "confo";
            cs.isconfarmation = true;
            cs.ShowDialog();
            bool answer = cs.dilogresult;
            if (answer == true)
            {
                TotaltextBox.TextChanged -= TotaltextBox_TextChanged;
                dataGridView1.Columns.Clear();
                // ClearAllfields does not clear BillNotextBox, so DeletePurItems below still
                // deletes the right bill's rows.
                ClearAllfields();
                DeletePurItems();
                // Clearing the grid columns also removed the delete-button column, so it is
                // recreated here before the cells are hidden and resized.
                CreateGridBtn("Delete", "X");
                SubTotaltextBox.Text = "0";
                discpercentagetextBox.Text = "0";
                HideCellAndAdjustWidth();
                BarcodeseachtextBox.Focus();
                TotaltextBox.TextChanged += TotaltextBox_TextChanged;

            }

        }

        /// <summary>
        /// Deletes every Sold_Items_Details row for the current bill number with a parameterised
        /// command. It then rebinds the grid from the same bill number, so the grid shows the rows
        /// that remain.
        /// </summary>
        private void DeletePurItems()
        {
            using (SqlConnection cnn = new SqlConnection(DbConfigClass.connectDb()))
            {
                cnn.Open();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [dbo].[Sold_Items_Details] WHERE BilNo = @BilNo", cnn))
                {
                    cmd.Parameters.AddWithValue("@BilNo", BillNotextBox.Text);

                    cmd.ExecuteNonQuery();


                }


            }
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
        }

        /// <summary>
        /// Empties the amount boxes and customer details, resetting points and previous credit to
        /// "0". It also blanks the static loyalty CID and Points, which are shared beyond this
        /// form.
        /// </summary>
        private void ClearAllfields()
        {
            AddItemwithsalepricetextBox.Clear();
            SubTotaltextBox.Clear();
            discpercentagetextBox.Clear();
            discamounttextBox.Clear();
            TotaltextBox.Clear();
            PaidtextBox.Clear();
            Countrowslabel.Text = string.Empty;
            BarcodeseachtextBox.Clear();
            CIDlabel.Text = "";
            Cnamelabel.Text = "";
            CustomerPointslabel.Text = "0";
            Pcreditlabel.Text = "0";
            melneDex.Loyalty_Program.CustomerPointsDetils.CID = "";
            melneDex.Loyalty_Program.CustomerPointsDetils.Points = "";
            cs.Emptylistview();
        }

        /// <summary>
        /// Moves the numeric pad but, unlike PaidtextBox_Enter, does not make it visible.
        /// </summary>
        private void QtytextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = (Control)sender;
            numariccodepanel.Top = 80;
            numariccodepanel.Left = 50;
        }

        /// <summary>
        /// Moves the selection down one row using the row field as the current index; nothing moves
        /// when it is already on the last row.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            if (row < dataGridView1.RowCount)
            {
                if (row != dataGridView1.RowCount - 1)
                {
                    dataGridView1.Rows[row].Selected = false;
                    dataGridView1.Rows[++row].Selected = true;
                }
            }

        }

        /// <summary>
        /// Moves the selection up one row; nothing moves when row is 0.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {

            if (row >= 0)
            {
                if (row != 0)
                {
                    dataGridView1.Rows[row].Selected = false;
                    dataGridView1.Rows[--row].Selected = true;
                }
            }

        }

        private void button27_Click(object sender, EventArgs e)
        {

        }
      
        /// <summary>
        /// Handles two credit flows. When multi-company is on and a company is selected, the sale
        /// is charged under that company name and this path always returns at its end. Otherwise
        /// the standard customer credit flow runs below it.
        /// </summary>
        private void Creditbutton_Click(object sender, EventArgs e)
        {
            if (SystemSettings.IsUseMulticomapny == "Yes" && SelectedCompanyName!=null && SelectedCompanyName!="")
            {
                crediorSupplierName = SelectedCompanyName;
              
                if (dataGridView1.Rows.Count > 0)
                {
                    // Normalises the paid amount before it is read; a blank box then becomes "0"
                    // so the numeric comparison can parse it.
                    setpaidamountwithdecimplepoint();
                    if (PaidtextBox.Text == "")
                    {
                        PaidtextBox.Text = "0";
                    }
                    // The else branch shows the customer warning both when no customer is selected
                    // and when the paid amount already covers the total.
                    if (CIDlabel.Text != string.Empty && Convert.ToDouble(PaidtextBox.Text) < Convert.ToDouble(TotaltextBox.Text))
                    {
                        double creditamount;
                        creditamount = Getcreditamount();
                        string paymentsource = "Credit";
                        if (IsunderCreditLimit(creditamount) == true)
                        {
                            YesitsCreditBill = true;
                            UpdateStock();
                            // Prefixing "-" to the amount's text negates it, e.g. 40 becomes
                            // "-40", which parses to -40.
                            Savestock(paymentsource, Convert.ToDouble("-" + creditamount), creditamount, "Local Sale", "Paid");
                            UpdateCreditAmount(creditamount);
                            FillListforprintingItems(BillNotextBox.Text);

                            if (RetailShop_POS.GernalClasses.SystemSettings.bilprintprivew == "Yes")
                            {
                                printPreviewDialog1.Document = printDocument1;
                                printPreviewDialog1.ShowDialog();
                            }
                            printdirectPrintReport(printDocument1);
                        }


                    }
                    else
                    {
                        MexgBox cs = new MexgBox();
                        cs.MessageTxt = "Please Select Customer.";
                        cs.MsgType = "Warn";
                        cs.ShowDialog();
                    }


                }
                return;
            }
           
            // Standard path: credit is total minus paid, e.g. total 500 and paid 200 charge 300 to
            // the customer. There is no paid-less-than-total check here.
            setpaidamountwithdecimplepoint();
            if (dataGridView1.Rows.Count > 0)
            {
               
                 if (PaidtextBox.Text == "")
                {
                PaidtextBox.Text = "0";
                }
                 if (CIDlabel.Text != string.Empty )
                {
                    double creditamount;
                    creditamount = Getcreditamount();
                    string paymentsource = "Credit";
                    if (IsunderCreditLimit(creditamount) == true)
                    {
                        // Order matters: stock is updated and the sale saved before the customer's
                        // credit is raised, and the print list is filled from the saved bill
                        // number before the print controls appear.
                        UpdateStock();
                        Savestock(paymentsource, 0, creditamount, "Local Sale", "Paid");
                        UpdateCreditAmount(creditamount);
                        FillListforprintingItems(BillNotextBox.Text);
                        iscardpayment = false;
                        iscashbill = true;
                        Savebilllabel.Text = "Yes";
                        NewSalenoprintbutton.Visible = true;
                        Printfulpagebutton2.Visible = true;
                        EnabledorDisAblecontrols(false,true);
                        // With FastTrack "No", the cashier chooses how to print from the print
                        // panel; otherwise the form goes straight to a new bill.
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
                else
                {
                    InvenToryComputer.Moodels.MessageBoxClass.ShowWarningMessage("The Customer is Creditor Please Select Customer.", "Warning");
                }

            }
            else
            {
                MexgBox cs = new MexgBox();
                cs.MessageTxt = "Please Select Items First";
                cs.MsgType = "Warn";
                cs.ShowDialog();
            }
            BarcodeseachtextBox.Focus();
        }
        private bool IsunderCreditLimit(double creditamount)
        {
            bool underlimit = true;
            if (Convert.ToDouble(creditamount) + Convert.ToDouble(Pcreditlabel.Text) > Convert.ToDouble(Creditlimtlabel10.Text))
            {

                MexgBox cs = new MexgBox();
                cs.MessageTxt = "Access Denied. Contact your administrator";
                cs.MsgType = "Warn";
                cs.ShowDialog();
                underlimit = false;


            }

            return underlimit;
        }

        /// <summary>
        /// Sends the customer id from CIDlabel and the credit amount to
        /// USP_Update_CustmCredit_Aftersale in its own connection.
        /// </summary>
        private void UpdateCreditAmount(double credit)
        {
            using (SqlConnection cnn = new SqlConnection(DbConfigClass.connectDb()))
            {
                cnn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Update_CustmCredit_Aftersale", cnn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CID", CIDlabel.Text);
                    cmd.Parameters.AddWithValue("@CreditAmount", credit);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns total minus paid. An empty paid box is set to "0" in the form itself as a side
        /// effect, so later reads of it see a number.
        /// </summary>
        private double Getcreditamount()
        {
            if (PaidtextBox.Text == string.Empty)
            {
                PaidtextBox.Text = "0";
            }
            double total = Convert.ToDouble(TotaltextBox.Text);
            double paid = Convert.ToDouble(PaidtextBox.Text);
            double creditamount = total - paid;
            return creditamount;
        }
    }
}
