/*
 * This part of the point-of-sale form handles actions on the current bill: it reads a bill's items
 * back for printing, runs the grid's row buttons (laundry remarks, delete or refund, barcode
 * labels), holds and resumes bills, prints an employee's shift summary and runs the cash button.
 * Most database work opens its own SqlConnection from DbConfigClass.connectDb for one stored
 * procedure or inline statement. These are keyed by the bill number in BillNotextBox or by a grid
 * row's Sr value in cell 0. Form fields shared with the other partial files carry state between
 * steps, such as _List, Getsaleditemsr, HoldState, CollectionorTakeway and Refundbill. Hold and
 * unhold work as a pair: Holdbill saves the bill with status "Hold" and clears the screen, and
 * Unholdbill later moves that bill's items onto the current bill number.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zen.Barcode;
using System.Media;
using InvenToryComputer.Moodels;
using System.Data.SqlClient;
using melneDex.Group;
using melneDex.GernalClasses;
using System.Drawing.Printing;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.ReportingClass;
using RetailShop_POS.Group;
using melneDex.Reportss.ReportForms;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns the bill's group names as an array when group receipts are on, and otherwise the
        /// single entry "A". Values from the first column of each row are joined with commas and
        /// then split again. For example, rows "Food" and "Drink" build "Food,Drink" and give two
        /// entries.
        /// </summary>
        private string[] getuniqgroupname()
        {
            string[] getgrou = null;
            string Setvalue = "";
            if (SystemSettings.Usegrouponrecipts == "Yes")
            {
                DataTable dtbl = DbAccess.Oneperameter("USP_Select_Uniq_Group", BillNotextBox.Text, "@BillNo");
                if (dtbl.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        // A comma is added only once Setvalue holds text, so empty leading values
                        // add nothing. A group name that itself contains a comma comes back as two
                        // entries after the split.
                        if (Setvalue != string.Empty && Setvalue != "")
                        {
                            Setvalue += ",";
                        }
                        Setvalue += Convert.ToString(dtbl.Rows[i][0]);
                    }
                }
            }
            else
            {
                //when need to get All value then pass this char
                Setvalue = "A";
            }
            // When group receipts are on but the bill has no rows, Setvalue stays empty and the
            // split returns one empty string, not an empty array.
            getgrou = Setvalue.Split(',');
            return getgrou;
        }
        private void SelectCustomerDetails()
        {
            if (CIDlabel.Text != "")
            {
                DataTable dt = DbAccess.Oneperameter("USP_Select_Custm_Detils_ForSale", CIDlabel.Text, "@CID");
            }
        }
        /// <summary>
        /// Loads the bill's sold lines into _List as SaledItemsCls objects for receipt printing. It
        /// then reads the receivable amount for the same bill into a form field.
        /// </summary>
        private void FillListforprintingItems(string bilno)
        {
            DataSet dtst = null;
            // Only the multi-company branch clears _List here. In the other branch, rows are
            // appended to whatever _List already holds, so callers that print more than once
            // depend on the list being cleared elsewhere.
            if (SystemSettings.IsUseMulticomapny == "Yes")
            {
                _List.Clear();
                dtst = custmbil.CustmsaledItembaseonBilNoandCompnayName("USP_SlectSaledItems_ForPrint_baseon_BilNo_and_CompanyName", bilno, SelectedCompanyName, "@bilno", "@CompanyName");
            }
            else
            {
                dtst = custmbil.CustmsaledItem(bilno);
            }
            foreach (DataRow dr in dtst.Tables[0].Rows)
            {
                _List.Add(new SaledItemsCls()
                {
                    Name = dr["Name"].ToString(),
                    NamDetails = dr["PDescription"].ToString(),
                    sizcolor = dr["sizecolor"].ToString(),
                    Vatstat = dr["VatStat"].ToString(),
                    vateparecent = Convert.ToDouble(dr["vatpercentage"].ToString()),
                    Vatamount = Convert.ToDouble(dr["Vatamount"].ToString()),
                    Rate = Convert.ToDouble(dr["Rate"].ToString()),
                    Qty = Convert.ToDouble(dr["Qty"].ToString()),
                    amount = Convert.ToDouble(dr["Amount"].ToString()),
                    amountwithvat = Convert.ToDouble(dr["totalamountwithvat"]),
                    Gname = Convert.ToString(dr["Gname"]),
                    isweightpro = Convert.ToString(dr["PerKGweight"]),
                    Proremarks = Convert.ToString(dr["Proremarks"]),
                    ProBrandName = Convert.ToString(dr["BrandNameforgrp"]),

                });
            }
            // This value is read as text whichever branch loaded the items, and it is overwritten
            // on every call.
            recevieableamountafterdis = DbAccess.ReturnStringoneparameter("USP_Select_Recivableamount_FroCustombilhis_Forprint",bilno,"@Bilno");
        }

        /// <summary>
        /// Runs the discount and receivable procedure for the bill in BillNotextBox and returns its
        /// result set as a table. The reader is read to the end by DataTable.Load before the
        /// connection's using block closes it.
        /// </summary>
        private DataTable Getbildisrec()
        {
            DataTable dt = new DataTable();

            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_Dis_Recable_for_Print", connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@BilNo", BillNotextBox.Text);
                    // The reader is not disposed on its own. It is closed together with the
                    // connection when the using block ends.
                    SqlDataReader rd = cmd.ExecuteReader();
                    dt.Load(rd);
                }
            }
            return dt;
        }

        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Dispatches grid button clicks by column index: 1 edits laundry remarks, 17 deletes or
        /// refunds a line, and 18 prints barcode labels. Cell positions are fixed: 0 is the line
        /// Sr, 1 the group name, 3 the quantity, 5 the stock ID, 7 the class reference and 16 the
        /// promotion ID. Any exception is caught with no message, so a failure partway leaves the
        /// steps that already ran in place.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    // Remarks can be edited only when the business type is "Laundary". The current
                    // remarks are fetched by Sr, shown in the dialog, written back from
                    // Throughremarks after it closes, and then the grid is reloaded.
                    if (SystemSettings.businesstype == "Laundary")
                    {
                        string sr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                        string classref = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[7].Value);
                        string remarks = DbAccess.ReturnStringoneparameter("USP_Select_Proremarks", sr, "@Sr");
                        melneDex.Group.Customer_Remarks cr = new melneDex.Group.Customer_Remarks();
                        cr.Remarks = remarks;
                        cr.PID = classref;
                        cr.ShowDialog();
                        Updateproremarks(cr.Throughremarks, sr);
                        GetandSetSaledItemdetilsBaseonBilNo();
                    }
                }
                // filrefundOrNot is set for every click on this column, whether the click refunds
                // or deletes.
                if (e.ColumnIndex == 17)
                {
                    filrefundOrNot = true;
                    if (Refundbill)
                    {
                        Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                        refundGetSID = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[5].Value);
                        // A quantity of exactly 1 is refunded at once: stock is restored unless
                        // the stock ID cell is "0", and the row is then handled by
                        // RefundSameQtyassaledhidecelcrtbtnfractionvalue. A quantity above 1
                        // switches the payment panel into refund-quantity entry instead. A
                        // fractional quantity such as 0.5 matches neither branch, so nothing
                        // further happens.
                        RefundQty = Convert.ToDouble(dataGridView1.Rows[e.RowIndex].Cells[3].Value);
                        //for one qty refund 
                        if (RefundQty == 1)
                        {
                            if (refundGetSID != "0")
                            {
                                UpdateStockAfterRefund(refundGetSID, RefundQty);
                            }

                            RefundSameQtyassaledhidecelcrtbtnfractionvalue();
                        }
                        else
                        {
                            if (RefundQty > 1)
                            {

                                PrintButtonpanel.Visible = true;
                                Changelabel.Text = "Ref Qty :";
                                RefundbilnotextBox.Visible = true;
                                Printreciptbutton.Text = "Refund";
                                isrefunqty = true;
                                NewSalenoprintbutton.Visible = false;
                                Printfulpagebutton2.Visible = false;

                            }
                        }
                    }
                    else
                    {
                        // Outside refund mode the click deletes the line. A confirmation box is
                        // shown only when ConMsginPOSdelpro is "Yes"; otherwise accept stays true.
                        bool accept = true;
                        if (SystemSettings.ConMsginPOSdelpro == "Yes")
                        {
                            MexgBox mx = new MexgBox();
                            mx.MessageTxt = "Do You want to Delete This Parmanentaly";
                            mx.MsgType = "confo";
                            mx.isconfarmation = true;
                            mx.ShowDialog();
                            accept = mx.dilogresult;

                        }
                        if (accept)
                        {
                            // The promotion ID and Sr are captured from the row before DeleteSale
                            // runs. Getsaleditemsr is reset to empty only after the grid and
                            // subtotal have been refreshed.
                            promotionID = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[16].Value);
                            Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                            string getGname = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
                            // Removing the loyalty points line also detaches the customer and
                            // zeroes the points and credit labels shown.
                            if (getGname == "Loyalty Points")
                            {
                                CIDlabel.Text = "";
                                Cnamelabel.Text = "";
                                CustomerPointslabel.Text = "0";
                                Pcreditlabel.Text = "0";
                            }
                            DeleteSale();
                            // For a promoted line, the promotion's own row is deleted first, then
                            // the lines linked to that ID are unflagged, then promotions are
                            // checked again against what remains.
                            if (promotionID != null && promotionID != string.Empty)
                            {
                                Deletepromotions(promotionID);
                                setotherproductasPromotionfalse(promotionID);
                                checkProductPromotionandApplyPromotion();
                            }
                            // With a company selected, the grid is rebuilt for that company.
                            // Otherwise the columns are cleared and the whole bill is reloaded.
                            // The subtotal and row count are read only after this reload.
                            if (SelectedCompanyName != null && SelectedCompanyName != string.Empty)
                            {
                                getdatabaseoncompanyNameandhidecell(SelectedCompanyName);
                            }
                            else
                            {
                                dataGridView1.Columns.Clear();
                                GetandSetSaledItemdetilsBaseonBilNo();

                            }
                            SubTotaltextBox.Text = Gettotalamountwithvatincluded(BillNotextBox.Text);
                            Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);


                            Getsaleditemsr = "";
                            QtytextBox.Clear();
                            BarcodeseachtextBox.Focus();

                        }


                    }
                }
                // Prints barcode labels for the clicked line, passing its grid quantity as the
                // number of copies.
                if (e.ColumnIndex == 18)
                {
                    Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                    string sgetGname = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
                    double getprintqty = Convert.ToDouble(dataGridView1.Rows[e.RowIndex].Cells[3].Value);
                    printsinglelabelbaseonsr(Getsaleditemsr, getprintqty);

                }
                BarcodeseachtextBox.Focus();
            }
            catch (Exception ex)
            {

            }
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Clears the promotion flag and promotion ID on every Sold_Items_Details row carrying this
        /// promotion ID. The WHERE clause tests only PromotionID, so matching rows on any bill are
        /// changed.
        /// </summary>
        private void setotherproductasPromotionfalse(string promotionID)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand(" UPDATE [dbo].[Sold_Items_Details] SET [IsPromotionpro] = '0', [PromotionID] = '' WHERE PromotionID=@PromotionID ", connection))
                {
                    cmd.Parameters.AddWithValue("@PromotionID", (object)promotionID ?? DBNull.Value);
                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// Deletes the Sold_Items_Details row whose Sr equals the given promotion ID, which means a
        /// promotion is identified by the Sr of its own line.
        /// </summary>
        private void Deletepromotions(string promotionID)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [dbo].[Sold_Items_Details] WHERE Sr =@Sr ", connection))
                {
                    cmd.Parameters.AddWithValue("@Sr", (object)promotionID ?? DBNull.Value);
                    cmd.ExecuteNonQuery();

                }
            }

        }

        /// <summary>
        /// Stores the given remarks on the sold line with this Sr through USP_update_proremarks.
        /// </summary>
        private void Updateproremarks(string throughremarks, string sr)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("USP_update_proremarks", connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sr", sr);
                    cmd.Parameters.AddWithValue("@proRemarks", throughremarks);
                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// Looks up barcode, name, rate, size and colour for the sold line with this Sr and keeps
        /// them in form fields. It draws a Code 128 barcode with checksum into the picture box and
        /// then prints the barcode document once per loop pass. If no row is found, nothing is
        /// drawn or printed.
        /// </summary>
        private void printsinglelabelbaseonsr(string getsaleditemsr, double qty)
        {
            DataTable dtbl = DbAccess.Oneperameter("USP_Select_for_Barcode_inpos", getsaleditemsr, "@Sr");
            if (dtbl.Rows.Count > 0)
            {
                DataRow dr = dtbl.Rows[0];
                _barcode = dr["BarcodeNo"].ToString();
                _proname = dr["Name"].ToString();
                _Price = dr["Rate"].ToString();
                _Size = dr["Size"].ToString();
                _color = dr["Color"].ToString();
                var barcode = BarcodeDrawFactory.Code128WithChecksum;
                BarcodeproductspictureBox.Image = barcode.Draw(_barcode, 80);
                // The loop runs while i is below qty, so a quantity of 2.5 prints three labels (i
                // = 0, 1, 2) and a quantity of 0 prints none.
                for (int i = 0; i < qty; i++)
                {
                    BarcodeprintDocument.PrinterSettings.PrinterName = SystemSettings.Printerforbarcode;
                    BarcodeprintDocument.Print();
                }
            }

        }

        /// <summary>
        /// Opens the offer dialog only for rows whose column named with a single space reads
        /// "OFFER". The dialog is given that row's PID and ispayment false.
        /// </summary>
        private void OpenDiscountFomr(DataGridViewCellEventArgs e)
        {
            string getvalue = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[" "].Value);
            if (getvalue == "OFFER")
            {
                string pid = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["PID"].Value);
                QtytextBox.Clear();
                melneDex.Group.Paymentsoption sp = new melneDex.Group.Paymentsoption();
                sp.ispayment = false;
                sp.PID = pid;
                sp.ShowDialog();
                // No choice or an empty choice leaves the quantity untouched, and a choice
                // containing "-" is ignored as well.
                if (sp.BilType != null && sp.BilType != "" && sp.BilType != string.Empty)
                {
                    if (sp.BilType.Contains("-"))
                    {

                    }
                    else
                    {
                        string BilType = sp.BilType;
                        isofer = true;
                        // The offer comes back as quantity and price joined by 'X', so "3X10"
                        // gives quantity 3 and price 10. isofer is true only while the quantity
                        // text is set, so the text-changed handling can tell this apart from
                        // typing. The price is set first, since setting the quantity text runs
                        // the update that reads it. A value with no 'X' makes the index 1 lookup throw.
                        PriceInDiscount = BilType.Split('X')[1];
                        QtytextBox.Text = BilType.Split('X')[0];
                        isofer = false;

                    }
                }
            }
        }

        /// <summary>
        /// Deletes the single Sold_Items_Details row with this Sr.
        /// </summary>
        private void DeleteSaleditem(string getsaleditemsrfordelet)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [dbo].[Sold_Items_Details]  WHERE [Sr] =@Sr ", connection))
                {
                    cmd.Parameters.AddWithValue("@Sr", (object)getsaleditemsrfordelet ?? DBNull.Value);
                    cmd.ExecuteNonQuery();

                }
            }

        }

        /// <summary>
        /// Passes the refunded quantity and the stock ID to USP_Update_StockAfter_Refund.
        /// </summary>
        private void UpdateStockAfterRefund(string SID, double availqty)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Update_StockAfter_Refund", connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@AvailQty", availqty);
                    cmd.Parameters.AddWithValue("@SID", SID);
                    cmd.ExecuteNonQuery();
                }
            }

        }


        private void Logoutbutton_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds the shift summary for one login/logout record and then previews or prints
        /// printDocument2. Row 0 of each query is read directly, so a query that returns no rows
        /// throws IndexOutOfRangeException.
        /// </summary>
        private void printloginLogout(string loginoutSr)
        {
            DataTable dt = DbAccess.Oneperameter("USP_Select_Emdetai_LoginLogou", loginoutSr, "@Sr");
            DataRow dr = dt.Rows[0];
            lastloginemId = dr["Emid"].ToString();
            lastloginEmName = dr["Name"].ToString();
            LastloginDate = dr["Start Date"].ToString();
            LastLoginTime = dr["Start Time"].ToString();
            LastLogoutDateime = dr["End Date"].ToString();
            LastLogoutTime = dr["End Time"].ToString();
            workinghours = dr["DIFF"].ToString();
            //Bill Amount
            DataTable dt1 = DbAccess.WithFiveparameters("USP_Select_Sale_Baseon_Emloginlogout", "@Emid", "@StartDate", "@StartTime", "@Enddate", "@EndTime", lastloginemId, LastloginDate, LastLoginTime, LastLogoutDateime, LastLogoutTime);
            // All three summary queries take the same five values: the employee ID and the shift's
            // start and end date and time. They return totals for all sales, cash sales and card
            // sales in that window.
            DataRow dr1 = dt1.Rows[0];
            Noofbill = dr1["No"].ToString();
            BillAmount = dr1["Amount"].ToString();
            paidamount = dr1["paid"].ToString();
            Creditamount = dr1["Credit"].ToString();
            //Cash details
            DataTable dt2 = DbAccess.WithFiveparameters("USP_Select_CashSale_Baseon_Emloginlogout", "@Emid", "@StartDate", "@StartTime", "@Enddate", "@EndTime", lastloginemId, LastloginDate, LastLoginTime, LastLogoutDateime, LastLogoutTime);
            DataRow dr2 = dt2.Rows[0];
            TotalNoofCashbill = dr2["No"].ToString();
            TotalCashPayment = dr2["Amount"].ToString();
            //Card details
            DataTable dt3 = DbAccess.WithFiveparameters("USP_Select_CardSale_Baseon_Emloginlogout", "@Emid", "@StartDate", "@StartTime", "@Enddate", "@EndTime", lastloginemId, LastloginDate, LastLoginTime, LastLogoutDateime, LastLogoutTime);
            DataRow dr3 = dt3.Rows[0];
            TotalnoofCreditbill = dr3["No"].ToString();
            TotalCardPayment = dr3["Amount"].ToString();
            // The summary fields are all filled before printing starts. A preview setting other
            // than "Yes" or "No" prints nothing.
            if (SystemSettings.bilprintprivew == "Yes")
            {
                printPreviewDialog2.Document = printDocument2;
                printPreviewDialog2.ShowDialog();
            }
            else if (SystemSettings.bilprintprivew == "No")
            {
                printDocument2.Print();
            }
        }

        /// <summary>
        /// Stamps the login record's end date with the local DateTime.Now at logout.
        /// </summary>
        private void UpdateLoginOut(string sr)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Update_login_Logout_AtLogoutTime", connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sr", sr);
                    cmd.Parameters.AddWithValue("@Enddate", DateTime.Now);
                    cmd.ExecuteNonQuery();
                }
            }

        }

        private void ProductNameflowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void HoldBillbutton_Click(object sender, EventArgs e)
        {
            Holdbill();
        }

        /// <summary>
        /// Holding saves the bill with status "Hold", prints as configured, then clears the screen
        /// for a new bill. The order matters: the saved bill must exist before
        /// FillListforprintingItems reads it back for printing. Stock is not taken here: the
        /// resumed bill takes it when it is paid.
        /// </summary>
        private void Holdbill()
        {
            // Nothing happens unless the grid has at least one row, and focus returns to the
            // barcode box either way.
            if (isvaludforHold())
            {
                HoldState = true;
                string status = "Hold";
                // For laundry, the box slip is printed before saving, and a TAKEAWAY order is
                // saved as "Pick Up".
                if (SystemSettings.businesstype == "Laundary")
                {
                    PrintSlipforbox();
                    if (CollectionorTakeway == "TAKEAWAY")
                    {
                        CollectionorTakeway = "Pick Up";
                    }
                }
                else
                {
                }
                Savestock(status, change, 0, "Kitchen",amountstatus);
                // An active table entry is written only when an order type such as TAKEAWAY or
                // DELIVERY has been chosen.
                if (CollectionorTakeway != "" && CollectionorTakeway != string.Empty && CollectionorTakeway != null)
                {
                    SaveActiveTableDetails();
                }
                if (SystemSettings.Printonholdchek == "Yes")
                {
                    FillListforprintingItems(BillNotextBox.Text);
                    // An empty, "No" or null copy count is written back as "1", so the setting
                    // keeps that value for the rest of the session.
                    if ((SystemSettings.Noofprintonhold == "" || SystemSettings.Noofprintonhold == "No") || SystemSettings.Noofprintonhold == null)
                    {
                        SystemSettings.Noofprintonhold = "1";
                    }
                    // The copy count is parsed on every pass: "2" prints twice, and a non-numeric
                    // value throws FormatException.
                    for (int i = 0; i < Convert.ToDouble(SystemSettings.Noofprintonhold); i++)
                    {

                        // For retail shops, each copy constructs a RetailReceipt for the bill
                        // number, with no further call on it. Other shops print printDocument1 on
                        // the printer set for held bills.
                        if (SystemSettings.isreatilshop == "Yes")
                        {
                            RetailReceipt rt = new RetailReceipt(BillNotextBox.Text, false);
                        }
                        else
                        {
                            printDocument1.PrinterSettings.PrinterName = SystemSettings.PrinterNameonHold;
                            printDocument1.Print();
                        }
                    }
                }
                if (SystemSettings.Kitchenprintonhold == "Yes")
                {
                    Throughproductsbaseonitsprinter();
                }
                // Resets the screen for a new bill and refreshes the unhold button's text with
                // this employee's held-bill count. HoldState is true only while this method runs.
                CIDlabel.Text = "";
                Cnamelabel.Text = "";
                _List.Clear();
                ReadyForNewBill();
                Unholdbutton.Text = DbAccess.ReturnStringoneparameter("USP_Count_Noof_Holded_record", ActiveEmployedetails.EmID, "@Emid");
                CollectionorTakeway = "";
                HoldState = false;
                amountstatus = "";
            }
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Records the bill in the active table list with an empty table number, the current time
        /// and the number of persons. An empty string is sent when the number of persons is null.
        /// </summary>
        private void SaveActiveTableDetails()
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Insert_ActivetableDetails", connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@TableNo", "");
                    cmd.Parameters.AddWithValue("@SetttingTime", DateTime.Now);
                    cmd.Parameters.AddWithValue("@BillNo", BillNotextBox.Text);
                    if (ResturentsVersionClass.NoofPerson != null)
                    {
                        cmd.Parameters.AddWithValue("@NoofPersion", ResturentsVersionClass.NoofPerson);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@NoofPersion", "");
                    }
                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// Returns true when the grid has at least one row. Otherwise it shows a warning and
        /// returns false.
        /// </summary>
        private bool isvaludforHold()
        {
            if (!(dataGridView1.Rows.Count > 0))
            {
                MexgBox mg = new MexgBox();
                mg.MessageTxt = "There is no Record for Hold";
                mg.MsgType = "Warn";
                mg.ShowDialog();
                return false;
            }
            return true;
        }


        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles a waiting caller ID call, which is signalled by CallerIDNo.CallerNo being
        /// non-null. It shows the customer dialog and loads that customer's credit, credit limit
        /// and discount. It can switch to a bill chosen for editing and then asks for the order
        /// type.
        /// </summary>
        private void AcceptcallFromcallerID()
        {
            if (CallerIDNo.CallerNo != null)
            {
                Add_Customer adc = new Add_Customer();
                adc.IscolerID = true;
                adc.ShowDialog();
                Cnamelabel.Text = CallerIDNo.Name;
                CIDlabel.Text = CallerIDNo.CID;
                // When the dialog leaves no customer ID, the credit lookup and order type steps
                // are skipped, but the call is still cleared below.
                if (CIDlabel.Text != string.Empty)
                {
                    string amount = GetcreditAmount();
                    // Rounds the credit to two places through text and back. For example, "12.5"
                    // becomes "12.50", and because decimal keeps its scale it displays as "12.50".
                    string newStr = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(amount))).ToString();
                    Pcreditlabel.Text = newStr;
                    DataTable dt = Getcreditlimited();
                    DataRow dr = dt.Rows[0];
                    Creditlimtlabel10.Text = dr["Balance"].ToString();
                    discpercentagetextBox.Text = dr["Discount"].ToString();

                    // Editing switches BillNotextBox to the chosen bill, reloads its lines and
                    // sets Taxforedit to "E-".
                    if (adc.EditcustmerBillDetails)
                    {
                        BillNotextBox.Text = adc.BillNoforEDIT;
                        GetandSetSaledItemdetilsBaseonBilNo();
                        Taxforedit = "E-";

                    }
                    // One of the four order type buttons is highlighted yellow and
                    // CollectionorTakeway is set to match. Any other option value leaves the
                    // buttons and CollectionorTakeway unchanged.
                    melneDex.Group.DelierytakeAwayoption_CallerID delivery = new melneDex.Group.DelierytakeAwayoption_CallerID();
                    delivery.ShowDialog();
                    time = delivery.Time;
                    if (delivery.option == "TAKEAWAY")
                    {
                        TakeAwybutton.BackColor = Color.Yellow;
                        Collectionbutton.BackColor = Color.WhiteSmoke;
                        Dineinbutton33.BackColor = Color.WhiteSmoke;
                        Deliverybutton41.BackColor = Color.WhiteSmoke;
                        CollectionorTakeway = "TAKEAWAY";
                    }
                    if (delivery.option == "COLLECTION")
                    {
                        Collectionbutton.BackColor = Color.Yellow;
                        TakeAwybutton.BackColor = Color.WhiteSmoke;
                        Dineinbutton33.BackColor = Color.WhiteSmoke;
                        Deliverybutton41.BackColor = Color.WhiteSmoke;
                        CollectionorTakeway = "COLLECTION";
                    }
                    if (delivery.option == "DELIVERY")
                    {
                        Deliverybutton41.BackColor = Color.Yellow;
                        Dineinbutton33.BackColor = Color.WhiteSmoke;
                        Collectionbutton.BackColor = Color.WhiteSmoke;
                        TakeAwybutton.BackColor = Color.WhiteSmoke;
                        CollectionorTakeway = "DELIVERY";
                    }
                }
                // Clearing CallerNo marks the call as handled, so the same call is not offered
                // again.
                CallerIDNo.CallerNo = null;
            }
            else
            {
                MexgBox mg = new MexgBox();
                mg.MessageTxt = "There is no Order Active";
                mg.MsgType = "Info";
                mg.ShowDialog();
            }

            BarcodeseachtextBox.Focus();
        }

        private void Unholdbutton_Click(object sender, EventArgs e)
        {
            Unholdbill();
            BarcodeseachtextBox.Focus();
        }

        /// <summary>
        /// Resumes a held bill, but only while the current grid is empty. The held bill's header is
        /// deleted, its items are moved onto the bill number now in BillNotextBox, and the subtotal
        /// and grid are rebuilt from that number.
        /// </summary>
        private void Unholdbill()
        {
            if (!(dataGridView1.Rows.Count > 0))
            {
                HoldState = false;
                Holded_Record_Form hd = new Holded_Record_Form();
                hd.ShowDialog();
                if (Un_holdBil_Detils.Isunhold)
                {
                    CIDlabel.Text = Un_holdBil_Detils.CID;
                    Cnamelabel.Text = Un_holdBil_Detils.CName;
                    unholdbilno = Un_holdBil_Detils.BillNo;
                    CollectionorTakeway = Un_holdBil_Detils.Resturnt;
                    // The header row in Customer_Bill_Details is removed before the items are
                    // renumbered, so the held bill no longer appears as a separate bill.
                    DeletebillHis(unholdbilno);
                    updateItemsToNewbilllno(unholdbilno);
                    // The subtotal is read after the items have moved, and it is rounded to two
                    // places for display the same way as the caller ID credit.
                    double gettotoamountwithvat = Convert.ToDouble(Gettotalamountwithvatincluded(BillNotextBox.Text));
                    string newStr = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(gettotoamountwithvat))).ToString();
                    SubTotaltextBox.Text = newStr;
                    // The columns are cleared before the new data source is set so the Delete
                    // button, and the BCode button when enabled, are added once.
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                    CreateGridBtn("Delete", "X");
                    if (SystemSettings.Possinglebarcodeprint == "Yes")
                    {
                        CreateGridBtn("BCode", "BCode");
                    }
                    HideCellAndAdjustWidth();

                    // Clearing these flags lets the resumed bill print box slips and send to the
                    // kitchen again. The active table entry is removed using the bill number
                    // currently in BillNotextBox.
                    notprintproforboxbecsitssendfomunhold = false;
                    HoldState = false;
                    freeupholdeditemfromtabledetils();
                    Notsendtokitchenbecusalredyprinted = false;
                    GetcustomdetailsbaseonCID();
                }
                // The held-bill count is refreshed whether or not a bill was resumed.
                Unholdbutton.Text = DbAccess.ReturnStringoneparameter("USP_Count_Noof_Holded_record", ActiveEmployedetails.EmID, "@Emid");
            }
            else
            {
                MexgBox mg = new MexgBox();
                mg.MessageTxt = "Please First Complete the process of Curent Bill";
                mg.MsgType = "Warn";
                mg.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes Active_Table_details rows whose BillNo matches BillNotextBox.
        /// </summary>
        private void freeupholdeditemfromtabledetils()
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [dbo].[Active_Table_details] WHERE  [BillNo]=@BillNo ", connection))
                {
                    cmd.Parameters.AddWithValue("@BillNo", BillNotextBox.Text);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Moves the sold lines from the held bill number onto the current bill number through
        /// USP_Updte_Purchse_itemafterUnhold.
        /// </summary>
        private void updateItemsToNewbilllno(string bilno)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Updte_Purchse_itemafterUnhold", connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@NewbiNo", BillNotextBox.Text);
                    cmd.Parameters.AddWithValue("@BilNo", bilno);
                    cmd.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// Deletes the Customer_Bill_Details rows for the given bill number.
        /// </summary>
        private void DeletebillHis(string bilno)
        {
            using (SqlConnection connection = new SqlConnection(DbConfigClass.connectDb()))
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [Customer_Bill_Details] WHERE [BilNo] =@BilNo ", connection))
                {
                    cmd.Parameters.AddWithValue("@BilNo", (object)bilno ?? DBNull.Value);
                    cmd.ExecuteNonQuery();


                }
            }

        }



        /// <summary>
        /// The cash button works only when the grid has rows and the barcode box is enabled. In
        /// refund mode, it prints the refund bill and restores the panel from refund-quantity entry
        /// to normal payment. Otherwise, it prints the bill, shows the total and paid amounts and
        /// may open the cash drawer.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 0 && BarcodeseachtextBox.Enabled)
            {
                if (Refundbill)
                {
                    // The refund bill is printed with "Cash" before the refund flags are cleared.
                    // The panel is then left visible with Savebilllabel set to "Yes" and the
                    // controls locked.
                    PrintCahsBill("Cash");
                    Refundbill = false;
                    isrefunqty = false;
                    printrefunbill = true;
                    iscardpayment = false;
                    PaidtextBox.Text = "";
                    refunbilwithcash = false;
                    RefundbilnotextBox.Visible = false;
                    Changelabel.Text = "Change :";
                    changeValuelabel.Text = "";
                    Printreciptbutton.Text = "Print";
                    NewSalenoprintbutton.Visible = true;
                    Printfulpagebutton2.Visible = true;
                    changeValuelabel.Visible = true;
                    iscashbill = true;
                    Savebilllabel.Text = "Yes";
                    PrintButtonpanel.Visible = true;
                    EnabledorDisAblecontrols(false, true);
                }
                else
                {
                    // The normal path passes "Card" to PrintCahsBill while setting iscashbill to
                    // true.
                    printbillagainanadagain = true;
                    iscashbill = true;
                    PrintCahsBill("Card");
                    // An empty total or paid box is set to "0" so the decimal conversion below
                    // does not throw. Text that is not a number still throws, and nothing here
                    // catches it.
                    if (TotaltextBox.Text == "" && TotaltextBox.Text == string.Empty)
                    {
                        TotaltextBox.Text = "0";
                    }
                    if (PaidtextBox.Text == "" && PaidtextBox.Text == string.Empty)
                    {
                        PaidtextBox.Text = "0";
                    }
                    // Both amounts are rounded to two places for the labels. For example, a total
                    // of "7.5" shows as "7.50".
                    string totalvalue = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(TotaltextBox.Text))).ToString();
                    string paidvalue = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(PaidtextBox.Text))).ToString();
                    Amountlabel13.Text = totalvalue;
                    Paidlabel14.Text = paidvalue.ToString();
                    // When FastTrack is "No", the controls are locked and the numeric keypad is
                    // hidden after printing.
                    if (SystemSettings.FastTrack == "No")
                    {
                        EnabledorDisAblecontrols(false, true);
                        numariccodepanel.Visible = false;
                    }
                    if (SystemSettings.Isopencashdraw == "Yes")
                    {
                        OpenDraw();
                    }
                }
            }
            else
            {
                MexgBox mx = new MexgBox();
                mx.MessageTxt = "Please Select Items First";
                mx.MsgType = "Warn";
                mx.ShowDialog();
            }
            BarcodeseachtextBox.Focus();
        }

    }
}
