/*
 * Adds products to the open sale bill, edits and removes its lines, and attaches a customer; the
 * open bill is whatever number is in BillNotextBox. A product button leads to
 * Saveinventroyandnoninventoryandselectprodetils, which sends sized or coloured stock items to a
 * dialog, prices plain stock items from their stock row, and hands non-inventory items to
 * SaveNonInventroyPro and SaveSolditemdetails; every path writes the line through stored
 * procedures. If the same stock serial is already on the bill, its line is read, deleted and
 * written again with the quantity one higher, and a matching quantity-tier offer can reprice it. A
 * grid click stores the line's serial in Getsaleditemsr, which the quantity, price-change and
 * delete code then use. AddItemwithsalepricetextBox, filled by the keypad buttons, overrides the
 * sale price of the next item added, and the isofer and PriceInDiscount fields override it again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using InvenToryComputer.Moodels;
using FoxLearn.License;
using System.Net.Http;
using Microsoft.Reporting.WinForms;
using WeightScale;
using APIIntegrsation;
using Newtonsoft.Json;
using RetailShop_POS.Group;
using System.Collections.Concurrent;
using RetailShop_POS.GernalClasses;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Entry point for a tapped product button; the button's Name holds the product ID and
        /// weight is either an empty string (meaning quantity 1) or a weighed quantity as text.
        /// </summary>
        private void Saveinventroyandnoninventoryandselectprodetils(Button pro,string weight)
        {
            string ProID = pro.Name;
            // The first row of the product details drives every later decision, so a product ID
            // that returns no rows makes Rows[0] throw here.
            DataTable dtall = Getprodetailsforssale(pro.Name);
            DataRow Transaction = dtall.Rows[0];
            string Productxtype = Transaction["PDescription"].ToString();
            string Vatpercentage = Transaction["Vatpercentage"].ToString();
            var Vatp = Convert.ToDouble(Vatpercentage);
            string VatState = Transaction["VatState"].ToString();
            string InventryType = Transaction["Ptype"].ToString();
            bool Isactiveoffer = Convert.ToBoolean(Transaction["Isactiveoffer"].ToString());
            bool Isexpiry = Convert.ToBoolean(Transaction["Isexpiryproduct"].ToString());
            bool Issized = Convert.ToBoolean(Transaction["Issized"].ToString());
            bool IsColord = Convert.ToBoolean(Transaction["IsColord"].ToString());
            bool underalert = Convert.ToBoolean(Transaction["UnderAlret"].ToString());
            // A product flagged IsNoVat "Yes" is charged 0% whatever Vatpercentage holds, and that
            // 0 is also what gets passed on to the sizes dialog and the non-inventory path.
            string IsNoVAT = Transaction["IsNoVat"].ToString();
            if (IsNoVAT == "Yes")
            {
                Vatp = 0.00;
            }
            // The alert text is shown twice for products under alert: first in a standard message
            // box, then in the MexgBox warning dialog.
            if (underalert)
            {
                MessageBox.Show(" " + SystemSettings.Alerttext);
                 MexgBox ms = new MexgBox();
                ms.MessageTxt = SystemSettings.Alerttext;
                ms.MsgType = "Warn";
                ms.ShowDialog();
            }
            // Only the Ptype value "Inventory" takes the stock path; any other value is treated as
            // a non-inventory product.
            if (InventryType == "Inventory")
            {
                // The sizes/colours dialog receives the bill number, VAT settings and any typed
                // sale price, and creates the sold line itself; this method writes nothing for
                // these products.
                if (Issized || IsColord)
                {
                    MessageBox.Show("");
                    Group.SizesandcolordforsaleForm scf = new Group.SizesandcolordforsaleForm();
                    scf.PID = pro.Name;
                    scf.BilID = BillNotextBox.Text;
                    scf.Issized = true;
                    scf.isexpire = Isexpiry;
                    scf.Iscolored = IsColord;
                    scf.Vatpercentage = Convert.ToString(Vatp);
                    scf.VatState = VatState;
                    scf.additemwithsaleamounttextBox.Text = AddItemwithsalepricetextBox.Text;
                    scf.ShowDialog();
                }
                else
                {
                    // Stock row columns used below are 0 = stock serial, 2 = purchase price, 3 =
                    // stock sale price and 4 = available quantity; with no stock row nothing is
                    // added.
                    var dtstock = getStockdetail(ProID);
                    if (dtstock.Rows.Count > 0)
                    {
                        double availQty = Convert.ToDouble(dtstock.Rows[0][4]);
                        if (availableqty(availQty))
                        {
                            if (dtstock.Rows.Count > 0)
                            {
                                string StockSr = Convert.ToString(dtstock.Rows[0][0]);
                                double PurchasePrice = Convert.ToDouble(dtstock.Rows[0][2]);
                                double Saleprice = 0;
                                // Price precedence: a price typed on the keypad beats the stock
                                // sale price, an active discount (isofer) beats both, and a
                                // matching offer tier beats all of them when the line is being
                                // merged.
                                if (AddItemwithsalepricetextBox.Text != string.Empty)
                                {
                                    Saleprice = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                                }
                                else
                                {
                                    Saleprice = Convert.ToDouble(dtstock.Rows[0][3]);
                                }
                                if (isofer)
                                {
                                    Saleprice = Convert.ToDouble(PriceInDiscount);
                                }
                                double qty = 1;
                                // A non-empty weight replaces the default quantity of 1, e.g.
                                // "0.75" from a scale adds 0.75 units.
                                if (weight != "")
                                {
                                    qty = Convert.ToDouble(weight);
                                }
                                // When this stock serial is already on the bill, the old line is
                                // read and deleted, then written again below as one combined line.
                                if (Alreadyproinlist(StockSr))
                                {
                                    double avq = getqtybaseonSid(StockSr);

                                    RemoveitemfromSaleditm(StockSr);

                                    // The merged quantity is the old quantity plus one and does
                                    // not use the weight, e.g. an existing line of 2 becomes a
                                    // single line of 3.
                                    qty = avq + 1;

                                    var dtoffer = checkifoferactive(ProID);
                                    if (dtoffer.Rows.Count > 0)
                                    {
                                        // Each offer row carries a price in column 1 and a
                                        // "min-max" range in column 2; the loop does not stop at
                                        // the first match, so a later matching row overrides an
                                        // earlier one. Example: ranges "3-5" at 9.00 and "6-10" at
                                        // 8.00 with qty 4 give 9.00.
                                        for (int i = 0; i < dtoffer.Rows.Count; i++)
                                        {
                                            double offerprice = Convert.ToDouble(dtoffer.Rows[i][1]);
                                            string qtyrange = Convert.ToString(dtoffer.Rows[i][2]);
                                            // The range text must contain a '-', otherwise index
                                            // [1] throws; each bound must parse as a number.
                                            double qtyrange1 = Convert.ToDouble(qtyrange.Split('-')[0]);
                                            double qtyrange2 = Convert.ToDouble(qtyrange.Split('-')[1]);
                                            if (qty >= qtyrange1 && qty <= qtyrange2)
                                            {
                                                Saleprice = offerprice;
                                            }
                                        }
                                    }
                                }
                                // Worked example with qty 1: Saleprice 10, VAT 15% gives Vatamount
                                // 1.50; "Exclude" stores 11.50 as the total, "Include" stores
                                // 10.00. Any other VatState leaves the total at 0.
                                double Amount = Saleprice * qty;
                                double profit =Saleprice-PurchasePrice;
                                double Vatamount = 0.00;
                                // Here VAT is taken on the unit Saleprice, unlike
                                // SaveSolditemdetails, which takes it on the whole Amount.
                                Vatamount = (Convert.ToDouble(Vatp) / 100.00) * Saleprice;
                                
                                double amountwithvt = 0;
                                if (VatState == "Exclude")
                                {
                                    amountwithvt = Amount + Vatamount;
                                }
                                if (VatState == "Include")
                                {
                                    amountwithvt = Amount;
                                }
                                // The inventory line is written by
                                // SaveDetails.SaveinvInSoldItemlist, which also receives the bill
                                // number and the current barcode box text.
                                Saveinventoryinsolditemdetails( StockSr, ProID, PurchasePrice, Saleprice, qty, Amount, profit, Vatamount, amountwithvt);
                                // The offer popup opens only after the line is saved, so it can
                                // act on a line that already exists on the bill.
                                if (Isactiveoffer)
                                {
                                    MessageBox.Show("");
                                    Group.Offers_inSale_Form_Popup_Form Osif = new Group.Offers_inSale_Form_Popup_Form();
                                    Osif.PID = pro.Name;
                                    Osif.BilID = BillNotextBox.Text;
                                    Osif.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Non-inventory items are not checked against stock; only expiry is checked, and
                // the combo flag is passed as false from here.
                SaveNonInventroyPro(ProID, Vatp, VatState, Isexpiry,false,weight);
                if (Isactiveoffer)
                {
                    Group.Offers_inSale_Form_Popup_Form Osif = new Group.Offers_inSale_Form_Popup_Form();
                    Osif.PID = pro.Name;
                    Osif.BilID = BillNotextBox.Text;
                    Osif.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Lists offers active for the product on today's date with the time part removed; rows are
        /// read as column 1 = offer price and column 2 = "min-max" quantity range.
        /// </summary>
        private DataTable checkifoferactive(string proid)
        {
            return DbAccess.withondatonestringeperameter("USP_Select_active_offers_baseon_PID",DateTime.Now.Date, proid, "@TodayDate", "@PID");
        }
        /// <summary>
        /// Deletes the bill line holding the given stock serial on the current bill; callers read
        /// its quantity with getqtybaseonSid before calling this so the amount can be carried over.
        /// </summary>
        private void RemoveitemfromSaleditm(string sID)
        {
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Remove_AlreadyAddedPr", sqlcon))
                {
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.AddWithValue("@Psr", (sID));
                    sqlcmd.Parameters.AddWithValue("@Bilno", (BillNotextBox.Text));
                    sqlcmd.ExecuteNonQuery();
                }
            }
        }
        private double getqtybaseonSid(string sID)
        {
            string avq = DbAccess.ReturnStringwithTwoparameter("USP_Select_Qty_ifProdcutAlreadyAdededorNot", sID, BillNotextBox.Text, "@psr","@Bilno");
            return Convert.ToDouble(avq);
        }
        /// <summary>
        /// Treats the serial as already on the bill unless the lookup returns null, an empty string
        /// or "0".
        /// </summary>
        private bool Alreadyproinlist(string sID)
        {
            bool Productexistornot = false;

            string strget = DbAccess.ReturnStringwithTwoparameter("USP_check_ifProdcutAlreadyAdededorNot", sID, BillNotextBox.Text, "@psr","@Bilno");
            if (strget != "" && strget != null && strget != string.Empty && strget!="0")
            {
                Productexistornot = true;
            }
            return Productexistornot;
        }
        /// <summary>
        /// Gives an offer button a fixed Verdana 12 font and an 80×25 size; AutoSize is set too, so
        /// text that does not fit can still enlarge it.
        /// </summary>
        private void StylesofOfferbutton(Button offerBt)
        {
            offerBt.TextAlign = ContentAlignment.MiddleCenter;
            offerBt.AutoSize = true;
            offerBt.Font = new Font("Verdana", 12, FontStyle.Regular);
            offerBt.Height = 25;
            offerBt.Width = 80;
        }
        /// <summary>
        /// Shows an empty-stock warning when the available quantity is below zero, e.g. a stock row
        /// with -2 left.
        /// </summary>
        private bool availableqty(double availqty)
        {
            if (availqty < 0)
            {
                MessageBoxClass.ShowWarningMessage("There is no Stock available for sale", "Empty Stock");
                return true;
            }
            else
                return true;
        }
        /// <summary>
        /// Writes an inventory line through SaveDetails, adding the current bill number and barcode
        /// box text to the values worked out by the caller.
        /// </summary>
        private void Saveinventoryinsolditemdetails(string sID, string proid, double purchaseprice, double saleprice, double qty, double amount, double profit, double vat, double totalamount)
        {
            melneDex.Moodels.SaveDetails.SaveinvInSoldItemlist(sID, proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount, BillNotextBox.Text, BarcodeseachtextBox.Text);
        }
        /// <summary>
        /// Reads the stock row for a product; Saveinventroyandnoninventoryandselectprodetils uses
        /// only the first row returned.
        /// </summary>
        private System.Data.DataTable getStockdetail(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_StockInf", proid, "@proid");
        }
        /// <summary>
        /// Blocks expired non-inventory products with a warning; products without an expiry flag,
        /// or with a future expiry date, go straight to SaveSolditemdetails.
        /// </summary>
        private void SaveNonInventroyPro(string proid, double Vatpercentage, string vatincludexclud, bool Isexpiry,bool iscombo, string weight)
        {
            if (Isexpiry)
            {
                if (checkproexporNot(proid))
                {
                    MexgBox mx = new MexgBox();
                    mx.MessageTxt = "Product is expired";
                    mx.MsgType = "Warn";
                    mx.ShowDialog();  
                }
                else
                {
                    SaveSolditemdetails(proid, Vatpercentage, vatincludexclud,iscombo,weight);
                }
            }
            else
            {
                SaveSolditemdetails(proid, Vatpercentage, vatincludexclud,iscombo,weight);
            }
        }
        private void QtytextBox_GotFocus(object sender, EventArgs e)
        {
            MessageBox.Show("You are in the Control.GotFocus event.");
        }
        /// <summary>
        /// Returns the bill total from the stored procedure as text; a null or DBNull scalar
        /// converts to an empty string, which is replaced by "0" so the subtotal box never gets
        /// blank text.
        /// </summary>
        private string Gettotalamountwithvatincluded(string bilno)
        {
            string TotalAmount = "0";
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Select_TotalAmountOfBillwithoutVat", sqlcon))
                {
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.AddWithValue("@BillNo", bilno);
                    TotalAmount = Convert.ToString(sqlcmd.ExecuteScalar());
                }
            }
            if (TotalAmount == "")
            {
                TotalAmount = "0";
            }
            return TotalAmount;
        }
        /// <summary>
        /// Prices and writes a non-inventory line, merging with an existing line for the same
        /// serial in the same way as the inventory path.
        /// </summary>
        private void SaveSolditemdetails(string proid,double Vatpercentage, string vatincludexclud,bool iscombopto,string weight)
        {
            // Columns read: 0 = purchase price, 1 = default sale price, 2 = serial that identifies
            // the line on the bill; a product with no row adds nothing.
            System.Data.DataTable port = GetSaleandPurchasepriceofnoninventory(proid);
            if (port.Rows.Count > 0)
            {
                double Purchsprice = Convert.ToDouble(port.Rows[0][0]);
                string Psr = Convert.ToString(port.Rows[0][2]);
                double Saleprice = 0;
                // A price typed on the keypad takes priority over the stored sale price; isofer is
                // not applied on this path.
                if (AddItemwithsalepricetextBox.Text != string.Empty)
                {
                    Saleprice = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                }
                else
                {
                    Saleprice = Convert.ToDouble(port.Rows[0][1]);
                }
                double qty = 1;
                // Null and empty weights both leave the quantity at 1.
                if(weight!=null && weight != string.Empty)
                {
                    qty = Convert.ToDouble(weight);
                }
               
                // Merging replaces the weighed quantity with the old quantity plus one, then
                // checks offer tiers against that new quantity.
                if (Alreadyproinlist(Psr))
                {
                    double avq = getqtybaseonSid(Psr);

                    RemoveitemfromSaleditm(Psr);

                    qty = avq + 1;

                    // Offer rows are read as column 1 = price and column 2 = "min-max"; the last
                    // matching row wins.
                    var dtoffer = checkifoferactive(proid);
                    if (dtoffer.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtoffer.Rows.Count; i++)
                        {
                            double offerprice = Convert.ToDouble(dtoffer.Rows[i][1]);
                            string qtyrange = Convert.ToString(dtoffer.Rows[i][2]);
                            double qtyrange1 = Convert.ToDouble(qtyrange.Split('-')[0]);
                            double qtyrange2 = Convert.ToDouble(qtyrange.Split('-')[1]);
                            if (qty >= qtyrange1 && qty <= qtyrange2)
                            {
                                Saleprice = offerprice;
                            }
                        }
                    }
                }


                // Worked example: Saleprice 20, qty 3, VAT 5% gives Amount 60, Vatamount 3.00, and
                // a total of 63.00 for "Exclude" or 60.00 for "Include".
                double Amount = Saleprice * qty;
                double profit = Saleprice - Purchsprice;
                double Vatamount = 0.00;
                Vatamount = (Vatpercentage / 100.00) * Amount;
                double amountwithvt = 0;
                if (vatincludexclud == "Exclude")
                {
                    amountwithvt = Amount + Vatamount;
                }
                if (vatincludexclud == "Include")
                {
                    amountwithvt = Amount;
                }
                // Written with the promotion flag "0"; rounding to two decimals happens in
                // SaveSolditemsperamters.
                Saveinsolditemdetails(Psr, proid, Purchsprice, Saleprice, qty, Amount, profit, Vatamount, amountwithvt, "0");
            }
        }
        private DataTable GetSaleandPurchasepriceofnoninventory(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_Saleandpurcsprice_Bason_PID",proid,"@PID");
        }
        /// <summary>
        /// Picks the list procedure by the configured sort order; a setting other than "ASC" or
        /// "DESC" returns null, which callers then bind to the grid.
        /// </summary>
        private DataTable GetSolditemsbaseonbillNo(string bilNo)
        {
            System.Data.DataTable dt = null;
            if (SystemSettings.ProductorderASCorDSC == "ASC")
            {
                dt = DbAccess.Oneperameter("USP_Select_Solditems_baseon_billNo", bilNo, "@Bilno");
            }
            if (SystemSettings.ProductorderASCorDSC == "DESC")
            {
                dt = DbAccess.Oneperameter("USP_Select_Solditems_baseon_billNo_DESC", bilNo, "@Bilno");
            }
            return dt;
        }
        private void Saveinsolditemdetails(string StockSr, string proid, double purchaseprice, double saleprice,
            double qty, double amount, double profit, double vat, double totalamount,string ispromotion)
        {
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Insert_Sold_Items", sqlcon))
                {
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SaveSolditemsperamters(proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount, sqlcmd, ispromotion);
                    sqlcmd.Parameters.AddWithValue("@Psr", StockSr);
                    sqlcmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Adds the bill-line insert parameters to a command that the caller has already set up as
        /// a stored procedure.
        /// </summary>
        private void SaveSolditemsperamters(string proid, double purchaseprice, double saleprice,
           double qty, double amount, double profit, double vat, double totalamount, SqlCommand cmd,string ispromotion)
        {
            // Each money value is formatted to two decimals and parsed back, e.g. 12.3456 becomes
            // 12.35; formatting and parsing both use the current culture, so the text parses back
            // correctly.
            string amtt = String.Format("{0:0.00}", Convert.ToDecimal(amount));
            amount = Convert.ToDouble(amtt);

            string Prof = String.Format("{0:0.00}", Convert.ToDecimal(profit));
            profit = Convert.ToDouble(Prof);

            string Vatm = String.Format("{0:0.00}", Convert.ToDecimal(vat));
            vat = Convert.ToDouble(Vatm);

            string TotalAmountp = String.Format("{0:0.00}", Convert.ToDecimal(totalamount));
            totalamount = Convert.ToDouble(TotalAmountp);

                cmd.Parameters.AddWithValue("@BilNo",BillNotextBox.Text);
                cmd.Parameters.AddWithValue("@PID", proid);
                cmd.Parameters.AddWithValue("@Rate", saleprice);
                cmd.Parameters.AddWithValue("@Qty", qty);
                cmd.Parameters.AddWithValue("@Amount", amount);
                cmd.Parameters.AddWithValue("@Profit", profit);
                cmd.Parameters.AddWithValue("@Vatamount", vat);
                cmd.Parameters.AddWithValue("@totalamountwithvat", totalamount);
                cmd.Parameters.AddWithValue("@Purchaseprice", purchaseprice);
                // Fixed values for a normal sale line: group name "0", kitchen status "Yes", no
                // brand and no promotion ID; @IMINo takes whatever is in the barcode box.
                cmd.Parameters.AddWithValue("@Gname", "0");
                cmd.Parameters.AddWithValue("@KitchenStatus", "Yes");
                cmd.Parameters.AddWithValue("@BrandNameforgrp","");
                cmd.Parameters.AddWithValue("@IMINo", BarcodeseachtextBox.Text);
                cmd.Parameters.AddWithValue("@IsPromotionpro", ispromotion);
            cmd.Parameters.AddWithValue("@PromotionID", "");
        }
        /// <summary>
        /// Reads financial and expiry information for a product by ID.
        /// </summary>
        private DataTable Getfinancialdetails(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_Financialinfo_ProexpDate", proid, "@ProId");
        }
        /// <summary>
        /// Returns true when the product counts as expired; the date check itself is done by
        /// GetproexpDate.
        /// </summary>
        private bool checkproexporNot(string proid)
        {
            bool iproexp;
            iproexp = GetproexpDate(proid);
        
            return iproexp;
        }
        /// <summary>
        /// A product counts as expired when its stored expiry date is at or before the current
        /// moment, so a date of today at midnight is already expired during the day.
        /// </summary>
        private bool GetproexpDate(string proid)
        {
            bool exp = false;
            DateTime ProExpdate;
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Select_Non_Inventory_ProexpDate", sqlcon))
                {
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.AddWithValue("@ProId", proid);
                     // The scalar is unboxed straight to DateTime, so a product with no row or a
                     // NULL expiry date makes this cast throw.
                     ProExpdate =  (DateTime)sqlcmd.ExecuteScalar();
                }
            }
            if (ProExpdate <= DateTime.Now)
            {
                exp = true;
            }
            else
            {
                exp = false;
            }
            return exp;
        }
        /// <summary>
        /// Product details by product ID; the columns read include PDescription, Vatpercentage,
        /// VatState, Ptype, IsNoVat, Name and the offer, expiry, size, colour and alert flags.
        /// </summary>
        private DataTable Getprodetailsforssale(string Pname)
        {
            return DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_ProID", Pname, "@PID");
        }
        /// <summary>
        /// Same detail lookup as Getprodetailsforssale but keyed by whatever text is in the barcode
        /// box.
        /// </summary>
        private DataTable getProdetailsBaseOnBarcode()
        {
            return DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_Barcode", BarcodeseachtextBox.Text, "@Barcode");
        }
        private void button1_Click(object sender, EventArgs e)
        {
           
        }
        private void button37_Click(object sender, EventArgs e)
        {
           
        }
        private void button34_Click(object sender, EventArgs e)
        {
            
        }
        private void button39_Click_1(object sender, EventArgs e)
        {
         
        }

        private void button38_Click(object sender, EventArgs e)
        {
           
        }
        private void button35_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Remembers the clicked line (column 7 = product ID, column 0 = line serial, column 3 =
        /// quantity) and then reacts to clicks on the discount column 8 or the price column 4.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                producstidforProducstinfo = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[7].Value);
                row = dataGridView1.CurrentRow.Index;
               
                // The TextChanged handler is detached while the quantity box is filled so that
                // showing the current quantity does not rewrite the line; it is attached again
                // straight after.
                QtytextBox.TextChanged -= new EventHandler(QtytextBox_TextChanged);
                Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                QtytextBox.Text = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[3].Value);
                QtytextBox.TextChanged += new EventHandler(QtytextBox_TextChanged);




                // Column 8 opens the discount form for the clicked row.
                if (e.ColumnIndex == 8)
                {
                    OpenDiscountFomr(e);
                }
                // Price editing needs the employee role setting changePriceonPOS set to "Yes";
                // otherwise a click on the price does nothing.
                if (e.ColumnIndex == 4)
                {
                    if (RetailShop_POS.GernalClasses.Employee_Roles.changePriceonPOS == "Yes")
                    {
                        string ProName = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
                        string Price = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[4].Value);
                        string PID = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[7].Value);
                        melneDex.Group.PriceUpdate_Module pr = new melneDex.Group.PriceUpdate_Module();
                        pr.ProName = ProName;
                        pr.Price = Price;
                        pr.PID = PID;
                        pr.ShowDialog();
                        if (!pr.isclose)
                        {
                            // A temporary price is applied by deleting the selected line, placing
                            // the new price in the keypad price box and adding the product again
                            // by "PID|" plus its ID, so the normal add path prices the line; the
                            // grid is then reloaded.
                            if (pr.istemporary)
                            {
                                DeleteSale();
                                AddItemwithsalepricetextBox.Text = pr.TemPrice;
                                Saleditembaseonbarcode("PID|" + PID, "");

                                GetandSetSaledItemdetilsBaseonBilNo();
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("warning: " + ex.Message);
            }
            BarcodeseachtextBox.Focus();
        }
        /// <summary>
        /// Switches the screen into refund mode: it shows the refund bill number box, relabels the
        /// change label to "Bill No :" and shows the print panel.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            Refundbill = true;
            RefundbilnotextBox.Visible = true;
            Changelabel.Text = "Bill No :";
            PrintButtonpanel.Visible = true;
        }
        /// <summary>
        /// Deletes the bill line whose serial was stored by the last grid click. Only an empty
        /// string triggers the warning; a null serial passes the check and is sent as an empty
        /// string.
        /// </summary>
        private void DeleteSale()
        {
            if (Getsaleditemsr != string.Empty)
            {
                using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
                {
                    sqlcon.Open();
                    using (SqlCommand sqlcmd = new SqlCommand("DELETE FROM [dbo].[Sold_Items_Details] WHERE Sr =@Sr "
                        , sqlcon))
                    {
                        sqlcmd.Parameters.AddWithValue("@Sr", Getsaleditemsr ?? string.Empty);
                        sqlcmd.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                MexgBox ms = new MexgBox();
                ms.MessageTxt = "There is no item selected for Delete";
                ms.MsgType = "Warn";
                ms.ShowDialog();
            }
        }
        private void CustomercomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The keypad buttons append one digit each to the sale-price override box and send focus
        /// back to the barcode box so scanning can continue.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "0";
        }
        private void button11_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "1";
        }
        /// <summary>
        /// Types the clicked button's caption into ActiveControle by focusing it and using
        /// SendKeys; any exception, such as a sender that is not a Button, is ignored.
        /// </summary>
        private void Sendbutntext(object sender)
        {
            try
            {
                Button button = (Button)sender;
                ActiveControle.Focus();
                SendKeys.Send(button.Text);
            }
            catch (Exception)
            { }
        }
        private void button10_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "2";
        }
        private void button9_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "3";
        }
        private void button15_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "4";
        }
        private void button14_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "5";
        }
        private void button13_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "6";
        }
        private void button19_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "7";
        }
        private void button18_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "8";
        }
        private void button17_Click(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Focus();
            AddItemwithsalepricetextBox.Text += "9";
        }

        /// <summary>
        /// Runs on each edit of the quantity box once a line is selected: it checks stock, rewrites
        /// the line, and then rebuilds the grid, subtotal and row count from the database.
        /// </summary>
        private void QtytextBox_TextChanged(object sender, EventArgs e)
        {
            if (Getsaleditemsr != null)
            {

                if (QtytextBox.Text != string.Empty)
                {
                    // saledqtyavail may reset the box to the available quantity, which raises this
                    // handler again with the capped value before the outer call goes on.
                    if (saledqtyavail(Getsaleditemsr))
                    {
                        updateqtyQty();
                        // Columns are cleared before rebinding so the Delete and optional BCode
                        // button columns are not added twice; HideCellAndAdjustWidth relies on the
                        // column order that results.
                        dataGridView1.Columns.Clear();
                        dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                        CreateGridBtn("Delete", "X");
                        if (SystemSettings.Possinglebarcodeprint == "Yes")
                        {
                            CreateGridBtn("BCode", "BCode");
                        }
                        HideCellAndAdjustWidth();
                        SubTotaltextBox.Text = Gettotalamountwithvatincluded(BillNotextBox.Text);
                        Countrowslabel.Text = Convert.ToString(dataGridView1.Rows.Count);
                        // Reselects the row that was clicked earlier; row 0 is left as the grid
                        // selects it by default.
                        if (row != 0)
                        {
                            dataGridView1.Rows[Convert.ToInt16(row)].Selected = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Compares the typed quantity with AvailQty for the selected line; with 4 available and 6
        /// typed it shows a warning and puts "4" in the box.
        /// </summary>
        private bool saledqtyavail(string getsaleditemsr)
        {
            bool ok = true;
            DataTable dt = DbAccess.Oneperameter("USP_Select_Availqty_for_increasingqty", getsaleditemsr, "@Psr");
            if (dt.Rows.Count > 0)
            {
                DataRow transactioninfo = dt.Rows[0];
                string availqty = transactioninfo["AvailQty"].ToString();
                  
                // Both values must parse as numbers, so non-numeric text in the quantity box
                // throws here.
                if (Convert.ToDouble(QtytextBox.Text) > Convert.ToDouble(availqty))
                {
                     MexgBox ms = new MexgBox();
                     ms.MessageTxt = "No More Quantity available. Quantity" + availqty + " Available";
                    ms.MsgType = "Warn";
                    ms.ShowDialog();
                    ok = false;
                    QtytextBox.Text = availqty;
                }
            }
            ok = true;
            return ok;
        }
        /// <summary>
        /// Hides the columns by position, leaving 1–4 and 8 visible; the grid must have at least 17
        /// columns or an index here throws.
        /// </summary>
        private void HideCellAndAdjustWidth()
        {
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[5].Visible = false;
            dataGridView1.Columns[6].Visible = false;
            dataGridView1.Columns[7].Visible = false;
            dataGridView1.Columns[9].Visible = false;
            dataGridView1.Columns[10].Visible = false;
            dataGridView1.Columns[11].Visible = false;
            dataGridView1.Columns[12].Visible = false;
            dataGridView1.Columns[13].Visible = false;
            dataGridView1.Columns[14].Visible = false;
            dataGridView1.Columns[15].Visible = false;
            dataGridView1.Columns[16].Visible = false;

        }
        /// <summary>
        /// Reprices the selected line for the quantity in the box, starting from the line's stored
        /// rate and purchase price, and then applies an active discount and any offer tier for the
        /// new quantity.
        /// </summary>
        private void updateqtyQty()
        {
            if (Getsaleditemsr != string.Empty)
            {
               var dtsold = getsaleditembaseonsr(Getsaleditemsr);
                DataRow Transaction = dtsold.Rows[0];
                string proid = Transaction["PID"].ToString();
                double PurchasePrice = Convert.ToDouble(Transaction["Purchaseprice"].ToString());
                double Saleprice = Convert.ToDouble(Transaction["Rate"].ToString());
                if (isofer)
                {
                    Saleprice = Convert.ToDouble(PriceInDiscount);
                }
                // Offer rows whose range has no '-' are skipped here, unlike in the add paths; the
                // last matching tier wins.
                var dtoffer= DbAccess.withondatonestringeperameter("USP_Select_active_offers_baseon_PID", DateTime.Now.Date, proid, "@TodayDate","@PID");
                for (int i = 0; i < dtoffer.Rows.Count; i++)
                {
                    string qtyrange = Convert.ToString(dtoffer.Rows[i][2]);
                    string salepp = Convert.ToString(dtoffer.Rows[i][1]);
                    // Example: range "5-10" at 7.50 with qty 6 sets the rate to 7.50; qty 11 keeps
                    // the stored rate.
                    if (qtyrange.Contains("-"))
                    {
                        string startrage = qtyrange.Split('-')[0];
                        string endrange = qtyrange.Split('-')[1];
                        if (Convert.ToDouble(QtytextBox.Text) >= Convert.ToDouble(startrage) && Convert.ToDouble(QtytextBox.Text) <= Convert.ToDouble(endrange))
                        {
                            Saleprice = Convert.ToDouble(salepp);
                        }
                    }
                }
                var  dtall = Getprodetailsforssale(proid);
                DataRow Transactionfornoinventory = dtall.Rows[0];
                double Vatpercentage =Convert.ToDouble( Transactionfornoinventory["Vatpercentage"].ToString());
                string VatState = Transactionfornoinventory["VatState"].ToString();
                var qty = Convert.ToDouble(QtytextBox.Text);

                // Worked example: rate 10, purchase 6, qty 3, VAT 5% "Exclude" gives amount 30,
                // profit 30 − 18 = 12, VAT per unit 0.50, VAT total 1.50 and a line total of
                // 31.50.
                double amount = Saleprice * qty;
                double profit = amount - (PurchasePrice*qty);
                double Vatamount = 0.00;
                Vatamount = (Convert.ToDouble(Vatpercentage) / 100.00) * Saleprice;
                // Despite its name, TotalAmount holds the VAT for the whole quantity and is what
                // gets stored as the VAT amount.
                double TotalAmount = Vatamount*qty;
                double amountwithvt = 0;
                if (VatState == "Exclude")
                {
                    amountwithvt = amount + TotalAmount;
                }
                if (VatState == "Include")
                {
                    amountwithvt = amount;
                   
                }
                // A product named exactly "Mis Vat" always has VAT added on top, whatever its
                // VatState says.
                if (Transactionfornoinventory["Name"].ToString() == "Mis Vat")
                {
                    amountwithvt = amount + TotalAmount;
                }
                updateinSaleItem(Getsaleditemsr, qty, amount, profit, TotalAmount, amountwithvt);
            }

        }
        /// <summary>
        /// Writes the recalculated quantity, amounts and VAT for one bill line.
        /// </summary>
        private void updateinSaleItem(string getsaleditemsr, double qty, double saleAmount, double profit, double vat, double amountwithvt)
        {
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Update_Sold_Items_Details", sqlcon))
                {
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    // @Sr is bound from the Getsaleditemsr field rather than the parameter;
                    // updateqtyQty passes that same field, so the two match.
                    sqlcmd.Parameters.AddWithValue("@Sr", Getsaleditemsr);
                    sqlcmd.Parameters.AddWithValue("@Qty", qty);
                    sqlcmd.Parameters.AddWithValue("@Amount", saleAmount);
                    sqlcmd.Parameters.AddWithValue("@Profit", profit);
                    sqlcmd.Parameters.AddWithValue("@Vatamount", vat);
                    sqlcmd.Parameters.AddWithValue("@totalamountwithvat", amountwithvt);
                    sqlcmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Loads the stored bill line for a serial into a DataTable; updateqtyQty reads PID,
        /// Purchaseprice and Rate from its first row.
        /// </summary>
        private DataTable getsaleditembaseonsr(string getsaleditemsr)
        {
            DataTable dt = new DataTable();
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Select_saled_Items_BaseonSr_Update", sqlcon))
                {
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.AddWithValue("@Sr", getsaleditemsr);
                    SqlDataReader sqldr = sqlcmd.ExecuteReader();
                    dt.Load(sqldr);
                }
            }
            return dt;
        }
        /// <summary>
        /// Picks a customer, then takes a fresh bill number and moves any lines already on the
        /// screen from the old number to the new one.
        /// </summary>
        private void Customerbutton_Click(object sender, EventArgs e)
        {
            GetandSetCustomerDetils();
            BarcodeseachtextBox.Focus();
            // The old number must be captured before SelectBillNo replaces the text in
            // BillNotextBox, or the update would have nothing to match.
            string oldbillno =  BillNotextBox.Text ;
            SelectBillNo();
            string newbillno =  BillNotextBox.Text ;
            // The move is skipped when the grid is empty, because no lines exist to renumber.
            if (dataGridView1.Rows.Count > 0)
            {
                string UPDATE = "UPDATE [dbo].[Sold_Items_Details] SET [BilNo] =@NewBilNo   WHERE  [BilNo]=@OldBilNo ";
                using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
                {
                    sqlcon.Open();
                    using (SqlCommand sqlcmd = new SqlCommand(UPDATE, sqlcon))
                    {
                        sqlcmd.Parameters.AddWithValue("@NewBilNo", newbillno ?? string.Empty);
                        sqlcmd.Parameters.AddWithValue("@OldBilNo", oldbillno ?? string.Empty);
                        sqlcmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// Opens the customer picker as a modal dialog and copies its ID, name and order time into
        /// the form; the ID label is then used by the credit, delivery and minutes lookups.
        /// </summary>
        private void GetandSetCustomerDetils()
        {
            Customer_Details ct = new Customer_Details();
            ct.Issale = true;
            ct.ShowDialog();
            CIDlabel.Text = ct.CustmID;
            Cnamelabel.Text = ct.CustomName;
          
            time = ct.TimeforOrder;
            GetcustomdetailsbaseonCID();
            // Laundry businesses also load the customer's collection date and time.
            if(SystemSettings.businesstype == "Laundary")
            {
                getandsetdelivrydateandtime();
            }
            // With the tanning system on, the customer's minutes balance is kept in previosminuts.
            if (SystemSettings.IsTanningsystem == "Yes")
            {
                previosminuts = DbAccess.ReturnStringoneparameter("USP_Select_Minuts_baseonCID", CIDlabel.Text, "@CID");
            }
        }

        /// <summary>
        /// Stores the first collection date and time found for the customer; with no rows the
        /// earlier values stay.
        /// </summary>
        private void getandsetdelivrydateandtime()
        {
            DataTable dtp = DbAccess.Oneperameter("USP_Select_Delivrydatetime", CIDlabel.Text, "@CID");
            if (dtp.Rows.Count > 0)
            {
                System.Data.DataRow dr = dtp.Rows[0];
                dateofdelivry = dr["Collectiondate"].ToString();
                Timeofdelivry = dr["CollectionTime"].ToString();

            }
        }

        /// <summary>
        /// Shows credit details only when a customer ID is set and the credit lookup returns text;
        /// the credit is shown with two decimals, e.g. 150 appears as "150.00".
        /// </summary>
        private void GetcustomdetailsbaseonCID()
        {
            if (CIDlabel.Text != string.Empty && CIDlabel.Text != "" && CIDlabel.Text != null)
            {
                string credit = GetcreditAmount();
                if (credit != "" && credit != null && credit != string.Empty)
                {
                    string balance = String.Format("{0:0.00}", Convert.ToDecimal(credit));
                    Pcreditlabel.Text = balance;
                    // The credit-limit table must have a row here, because Rows[0] is read without
                    // a count check; its Balance and Discount fill the limit label and discount
                    // box.
                    DataTable dtl = Getcreditlimited();
                    DataRow transactioninfo1 = dtl.Rows[0];
                    Creditlimtlabel10.Text = transactioninfo1["Balance"].ToString();
                    discpercentagetextBox.Text = transactioninfo1["Discount"].ToString();
                }
            }
        }
        /// <summary>
        /// Credit limit, balance and discount for the customer whose ID is in CIDlabel.
        /// </summary>
        private DataTable Getcreditlimited()
        {
            return DbAccess.Oneperameter("USP_Search_CustomerCreditLimited_BaseOn_ID",  CIDlabel.Text, "@ID");

        }
    }
}
