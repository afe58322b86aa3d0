/*
 * Part of the point-of-sale form that handles item entry for the current bill. It builds category,
 * sub-sub-category and product buttons from stored-procedure results, turns a scanned code (plain,
 * multi-barcode/IMEI or weighing-scale) into a sold-item row, and handles logout with an optional
 * database backup. barcodematchorNot decides whether and how a code matches, and
 * Saleditembaseonbarcode reads the stock row, asks about related, sized or offer items, computes
 * price, profit and VAT, saves the line, then re-applies promotions for the whole bill. The bill
 * number in BillNotextBox is the key for every read of Sold_Items_Details, and fields such as
 * catname, addrelatedpro, isofer and PromotionDT carry state between handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        private DataTable GetSubsubcatbaseoncategory(string text)
        {
            DataTable Dt = new DataTable();

            // The connection and command live only for this call, so every lookup opens its own
            // connection.
            using (SqlConnection conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                conn.Open();

                using (SqlCommand com = new SqlCommand("USP_Search_ProductsDetailsForDynamicbuttonsSubsubcat_baseon_Cat", conn))
                {
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.AddWithValue("@Catname",catname);
                    SqlDataReader oreder = com.ExecuteReader();
                    // Load drains the reader into the table, so the rows can be used after the
                    // connection is closed.
                    Dt.Load(oreder);
                }
            }

            return Dt;
        }
        /// <summary>
        /// Handles a click on a sub-category button. When the product-by-category setting is "Yes",
        /// a product picker dialog opens first for the category and the clicked sub-category, and
        /// the bill grid is refreshed once it closes. In either case the sub-sub-category buttons
        /// for the pair are then appended to the category panel.
        /// </summary>
        private void Subcatbaseoncat_Click(object sender, EventArgs e)
        {
            
            // b and d both refer to the clicked button.
            Button b = sender as Button;
            Button d = sender as Button;
            if (GernalClasses.SystemSettings.probaseoncategory == "Yes")
            {

                melneDex.Group.ProductFormBaseonCategory form = new melneDex.Group.ProductFormBaseonCategory(null);
                form.Catname = catname;
                form.SubCat = d.Text;
                form.iscategory = false;
                // A typed sale price is passed to the dialog only when the box holds text. With an
                // empty box the dialog gets no Itemwithsaleprice value.
                if (AddItemwithsalepricetextBox.Text != string.Empty)
                {
                    string Itemwithsaleprice = GetpricewithPoints();
                    form.Itemwithsaleprice = Itemwithsaleprice;
                }
                form.BilNo = BillNotextBox.Text;

                form.ShowDialog();
                // The dialog can add lines to the bill, so the grid is reloaded from the database
                // after it closes.
                GetandSetSaledItemdetilsBaseonBilNo();

            }

            // The chosen sub-category is kept in a field so that later product clicks know which
            // sub-category they belong to.
            subcatforproduct = b.Text;
            // By parameter position, catname ends up as @CatName and the clicked text as
            // @subCatname.
            DataTable Dt = GetsunsuncatbaseonSubcat(catname,d.Text);

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {

                    string Name = Convert.ToString(Dt.Rows[i][0]);
                    // Column 5 holds the sub-sub-category label. Rows with an empty label get no
                    // button.
                    string Text = Convert.ToString(Dt.Rows[i][5]);
                    if (Text != string.Empty)
                    {

                        string mColor = "white";
                        Color c = ColorTranslator.FromHtml(mColor);
                        Button mybutton = new Button();
                        mybutton.Name = Name;
                        mybutton.Text = Text;
                        // Styles the button with the "Sub Sub Category" font style. The white back
                        // colour is set afterwards, so it wins over any colour the style sets.
                        stylsofFont(mybutton,"Sub Sub Category");

                        mybutton.BackColor = c;
                        mybutton.Click += new System.EventHandler(Subsubcatbaseonsubcat_Click);
                        CategoryflowLayoutPanel.Controls.Add(mybutton);
                    }
                }
            }
            // Focus goes back to the barcode box so the cashier can keep scanning after browsing
            // categories.
            BarcodeseachtextBox.Focus();

        }
        /// <summary>
        /// Handles a click on a sub-sub-category button. It adds one red product button per
        /// returned row that has a name, and each button is wired to Probtbaseoncatsubsubcat_Click.
        /// </summary>
        private void Subsubcatbaseonsubcat_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            DataTable Dt = GetProductbaseonSubsubcat(b.Text);

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {

                    string Name = Convert.ToString(Dt.Rows[i][0]);
                    // Column 0 becomes the button's Name and column 1 its caption. Rows with an
                    // empty caption are skipped.
                    string Text = Convert.ToString(Dt.Rows[i][1]);
                    if (Text != string.Empty)
                    {

                        string mColor = "red";
                        Color c = ColorTranslator.FromHtml(mColor);
                        Button mybutton = new Button();
                        mybutton.Name = Name;
                        mybutton.Text = Text;
                        stylsofProduct(mybutton);

                        // The back colour is set after stylsofProduct, so red replaces whatever
                        // colour the style applies.
                        mybutton.BackColor = c;
                        mybutton.Click += new System.EventHandler(Probtbaseoncatsubsubcat_Click);
                        CategoryflowLayoutPanel.Controls.Add(mybutton);
                    }
                }
            }
        }
        private DataTable GetsunsuncatbaseonSubcat(string  subcat,string cat)
        {
            DataTable Dt = new DataTable();

            using (SqlConnection conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                conn.Open();

                using (SqlCommand com = new SqlCommand("USP_Search_ProductsDetailsForDynamicbuttons_baseon_subCat", conn))
                {
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.AddWithValue("@subCatname", cat);
                    com.Parameters.AddWithValue("@CatName", subcat);
                    SqlDataReader oreder = com.ExecuteReader();
                    Dt.Load(oreder);
                }
            }

            return Dt;
        }

        /// <summary>
        /// Same kind of lookup as the one above, but done through the shared one-parameter helper
        /// instead of an inline command.
        /// </summary>
        private DataTable GetSubAndSubsubcatbaseoncategory(string catname)
        {
            return GernalClasses.DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat", catname, "@Catname");
        }
        /// <summary>
        /// Returns the category rows used to build the top-level category buttons. The procedure
        /// takes no parameters.
        /// </summary>
        private DataTable getcategoryNames()
        {
            return GernalClasses.DbAccess.withoutperameter("USP_Select_ProductsDetailsForDynamicbuttons");
        }
        /// <summary>
        /// Refreshes the clock label with the current local time in long time format on each tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {


            timelabel.Text = System.DateTime.Now.ToLongTimeString();
            timer1.Start();
        }
        /// <summary>
        /// Logs the user out. It refuses while the bill grid still has rows, or while a loyalty
        /// customer is selected, so that an open sale or customer is never left behind.
        /// </summary>
        private void button44_Click(object sender, EventArgs e)
        {


            if (dataGridView1.Rows.Count > 0)
            {
                Group.MexgBox msg = new Group.MexgBox();
                msg.MessageTxt = "Please Complete Process the current Bill";
                msg.MsgType = "Warn";
                msg.ShowDialog();
            }
            else if (melneDex.Loyalty_Program.CustomerPointsDetils.CID != "" && melneDex.Loyalty_Program.CustomerPointsDetils.CID != null)
            {
                Group.MexgBox msg = new Group.MexgBox();
                msg.MessageTxt = "Please First Void this Current Selected Customer.";
                msg.MsgType = "Warn";
                msg.ShowDialog();
            }
            else
            {
                // A backup runs only when a path is configured. A value of "No" counts as switched
                // off.
                if (GernalClasses.SystemSettings.Backuppathforautobackup != "" && GernalClasses.SystemSettings.Backuppathforautobackup != string.Empty && GernalClasses.SystemSettings.Backuppathforautobackup != "No")
                {
                    // The value returned by this procedure becomes the middle part of the backup
                    // file name.
                    string version = GernalClasses.DbAccess.Scalerrun("USP_Select_last_Updated_date");
                    Takebackupwithpath(version);
                }
                // The form and cs are disposed before the logout record is written and the login
                // dialog is shown.
                this.Dispose();
                cs.Dispose();
                // The highest login/logout serial is read and passed on, so the logout time is
                // written to the latest session record.
                LastSrloginlogout = RetailShop_POS.GernalClasses.DbAccess.Scalerrun("USP_Select_MaxSr_LoginLogout");
                UpdateLoginOut(LastSrloginlogout);
                // Both branches show the same login dialog, so the role flags do not change what
                // the user sees here.
                if (GernalClasses.Employee_Roles.DashBord == "Yes" && GernalClasses.Employee_Roles.ProfitLos == "Yes")
                {
                    Bike_Showroom_System.Login frm = new Bike_Showroom_System.Login();
                    frm.ShowDialog();
                }
                else
                {
                    Bike_Showroom_System.Login frm = new Bike_Showroom_System.Login();
                    frm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Writes a full SQL Server backup of the connected database to the configured folder. The
        /// file is named shop name, version and a yyyy-MM-dd--HH-mm-ss timestamp joined by hyphens,
        /// with a .bak extension. Any failure is shown to the user in a message box and is not
        /// rethrown.
        /// </summary>
        private void Takebackupwithpath(string version)
        {
            using (SqlConnection conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {

                // Database comes from the connection string, so it can be read before the
                // connection is opened.
                string databaseName = conn.Database.ToString();
                try
                {
                    string revisedmane = GernalClasses.ShoopinfoForReportscls.ShopName + "-" + version + "-" + System.DateTime.Now.ToString("yyyy-MM-dd--HH-mm-ss");

                    // The database name cannot be a parameter in BACKUP DATABASE, so it goes
                    // inside square brackets with any closing bracket doubled. The disk path is
                    // passed as a parameter.
                    var cmd = "BACKUP DATABASE [" + databaseName.Replace("]", "]]") + "] TO DISK = @BackupPath";
                    using (SqlCommand command = new SqlCommand(cmd, conn))
                    {
                        // The path is the folder, a backslash and the file name. For example, shop
                        // "Main" and version "V" give a file like Main-V-<timestamp>.bak.
                        command.Parameters.AddWithValue("@BackupPath", GernalClasses.SystemSettings.Backuppathforautobackup + "\\" + revisedmane + ".bak");
                        if (!(conn.State == ConnectionState.Open))
                        {
                            conn.Open();
                        }
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e + "");
                }
            }
        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Scrolls the category panel up by thirty small-change steps. With Value 200 and
        /// SmallChange 1, the new offset is 170.
        /// </summary>
        private void upsecrolcategorybutto_Click(object sender, EventArgs e)
        {
            int newOffset = CategoryflowLayoutPanel.VerticalScroll.Value - CategoryflowLayoutPanel.VerticalScroll.SmallChange * 30;
            CategoryflowLayoutPanel.AutoScrollPosition = new Point(0, newOffset);
        }

        private void dowscrolcategortbutton_Click(object sender, EventArgs e)
        {
            // Same as the up button but adds the thirty steps, so with Value 200 and SmallChange 1
            // the target offset is 230.
            int newOffset = CategoryflowLayoutPanel.VerticalScroll.Value + CategoryflowLayoutPanel.VerticalScroll.SmallChange * 30;
            CategoryflowLayoutPanel.AutoScrollPosition = new Point(0, newOffset);
        }

       

        private void button36_Click(object sender, EventArgs e)
        {

        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }

       

        /// <summary>
        /// Reads the current bill's sold rows and collects column 2 of each row into a list. The
        /// second loop reads each collected value into a local string.
        /// </summary>
        private void getandSetproductsIDfromcart()
        {
            List<string> productnameList = new List<string>();
            DataTable Dt = getproductslist();

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {

                    string PID = Convert.ToString(Dt.Rows[i][2]);
                    productnameList.Add(PID);
                }
            }
            for (int i = 0; i < productnameList.Count; i++)
            {
                string barcode = productnameList[i].ToString();
            }
        }

        /// <summary>
        /// Returns every Sold_Items_Details row whose BilNo equals the text in the bill-number box.
        /// The number is sent as a parameter and not built into the SQL.
        /// </summary>
        private DataTable getproductslist()
        {
            string query = "SELECT * FROM [dbo].[Sold_Items_Details] where BilNo=@BilNo ";
            DataTable Dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                conn.Open();

                using (SqlCommand com = new SqlCommand(query, conn))
                {
                    com.Parameters.AddWithValue("@BilNo", BillNotextBox.Text);
                    SqlDataReader oreder = com.ExecuteReader();
                    Dt.Load(oreder);
                }
            }
            return Dt;
        }

        /// <summary>
        /// Decides whether one more unit of the scanned item may be added to the current bill. Only
        /// products whose type is "Inventory" are checked, and every other type returns true. It
        /// returns false only when, in multi-barcode mode, the scanned IMEI/serial is already in
        /// the sold items.
        /// </summary>
        private bool isavilableqty(string Barcode)
        {
            string PID = "";
            // In multi-barcode mode the scanned code is an IMEI/serial and maps to a PID through
            // its own table. Otherwise the ordinary barcode lookup is used.
            if (GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
            {
                PID = GernalClasses.DbAccess.ReturnStringoneparameter("[USP_Select_PID_frommultibarcod]", Barcode, "@barcode");
            }
            else
            {
                PID = GernalClasses.DbAccess.ReturnStringoneparameter("USP_Select_PID", Barcode, "@barcode");
            }
            string protype = GernalClasses.DbAccess.ReturnStringoneparameter("USP_SelectProtypeo_Onthebaseof_PID", PID, "@PID");
            if (protype == "Inventory")
            {
                DataTable dt = null;
                // Stock is read by PID in multi-barcode mode and by barcode otherwise, matching
                // how the PID was found above.
                if (GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
                {
                    dt = GernalClasses.DbAccess.Oneperameter("USP_Select_Availqty_for_increasingqty_PID", PID, "@PID");
                }
                else
                {
                    dt = GernalClasses.DbAccess.Oneperameter("USP_Select_Availqty_for_increasingqty_baseonBarcode", Barcode, "@Barcode");
                }
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    double Availqty = Convert.ToDouble(dr["AvailQty"]);

                    string qtyalreadyinsale = GernalClasses.DbAccess.ReturnStringwithTwoparameter("USP_Select_Availqty_for_increasingqty_baseonBarcode_Fromsolditem", PID, BillNotextBox.Text, "@PID", "@BillNo");
                    // An empty result means the product is not yet on this bill, so it counts as
                    // zero.
                    if (qtyalreadyinsale == "") { qtyalreadyinsale = "0"; }

                    // Needed quantity is what the bill already holds plus one. With AvailQty 5,
                    // four already on the bill needs 5 and passes, while five on the bill needs 6
                    // and fails.
                    double existQtyandqtytobeAdd = Convert.ToDouble(qtyalreadyinsale) + 1;
                    if (Availqty >= existQtyandqtytobeAdd)
                    {
                        if (GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
                        {

                            // The serial is checked against the raw text still in the barcode box,
                            // not against the resolved PID.
                            string check = getseldimino(BarcodeseachtextBox.Text);
                            if (check == "1")
                            {
                                Group.MexgBox msg = new Group.MexgBox();
                                msg.MessageTxt = "IMEI/SERIAL ALREADY SOLD.";
                                msg.MsgType = "Warn";
                                msg.ShowDialog();
                                BarcodeseachtextBox.Clear();

                                return false;
                            }
                        }
                    }
                    else
                    {

                        // A notifier is built here for the out-of-stock case, and the method goes
                        // on to return true.
                        Tulpep.NotificationWindow.PopupNotifier popup = new Tulpep.NotificationWindow.PopupNotifier();
                        popup.TitleText = "Stock Alert";
                        popup.ContentText = "No More Quantity available";
                        popup.IsRightToLeft = false;
                    }

                }
                else
                {
                    // When no stock row is found, a larger Arial popup is shown and the item is
                    // still allowed.
                    Tulpep.NotificationWindow.PopupNotifier popup = new Tulpep.NotificationWindow.PopupNotifier();
                    popup.TitleText = "Stock Alert";
                    popup.TitleFont =
                    new Font("Arial", 18,FontStyle.Bold);
                    popup.ContentText = "No More Quantity available";
                    popup.ContentFont =
                    new Font("Arial", 12,FontStyle.Bold);

                    popup.IsRightToLeft = false;
                    popup.Popup();
                    return true;

                }
            }
            return true;
        }

        /// <summary>
        /// Counts the sold-item rows whose IMINo equals the text and returns the count as a string,
        /// for example "0" or "1". A null argument is sent as DBNull.
        /// </summary>
        private string getseldimino(string text)
        {
            string query = "SELECT count(1) FROM [dbo].[Sold_Items_Details] where  [IMINo]=@IMINo ";
            string value = "";
            using (SqlConnection conn = new SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                conn.Open();

                using (SqlCommand com = new SqlCommand(query, conn))
                {
                    com.Parameters.AddWithValue("@IMINo", (object)text ?? DBNull.Value);
                    value = Convert.ToString(com.ExecuteScalar());
                }
            }
            return value;
        }

        /// <summary>
        /// Adds the product behind a barcode to the current bill. weight is the scale quantity as
        /// text, or empty for one unit. The stock row is picked first, then related-item,
        /// size/colour, stock, expiry and offer checks run before the line is saved. Promotions for
        /// the whole bill are re-applied at the end unless the related-items dialog asks to leave
        /// out the base product.
        /// </summary>
        private void Saleditembaseonbarcode(string barcode,string weight)
        {
            DataTable pr;
            // The non-inventory procedure is used for service-type items that have no stock row of
            // the usual kind.
            if (isNonInventory(barcode))
            {
                 pr = GernalClasses.DbAccess.Oneperameter("USP_select_StockAndProDetils_for_Sale_baseonBarcode_forNoninncentory", barcode, "@Barcode");
             }
            else
            {
                 pr = GernalClasses.DbAccess.Oneperameter("USP_select_StockAndProDetils_for_Sale_baseonBarcode", barcode, "@Barcode");
            }
            // Later lookups overwrite pr. In multi-barcode mode the row always comes from the PID
            // mapped from the serial, whatever the type check chose above.
            if (GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
            { string pid = GernalClasses.DbAccess.ReturnStringoneparameter("USP_Select_PID_frommultibarcod", barcode, "@barcode");
                 pr = GernalClasses.DbAccess.Oneperameter("USP_select_StockAndProDetils_for_Sale_baseonPID", pid, "@PID");
            }
               
            // A code of the form "x|PID" carries the PID after the first bar. That PID then
            // decides the row, overriding both earlier lookups.
            if (barcode.Contains('|'))
            {
                string[] weightDevider = barcode.Split('|');                               
                string Wbarcode = weightDevider[1];                
                pr = GernalClasses.DbAccess.Oneperameter("USP_select_StockAndProDetils_for_Sale_baseonPID", Wbarcode, "@PID");

            }
                // If no row is found, nothing is added and only the promotion re-check runs.
                if (pr.Rows.Count > 0)
            {
                DataRow dr = pr.Rows[0];
                string PID = dr["PID"].ToString();
                // addrelatedpro is a form field. Once a related-items choice has added something
                // it stays true, and the related-items prompt is skipped for later scans.
                if (!addrelatedpro)
                {
                     if (anyreatedproduct(PID))
                     {
                         rp = new melneDex.Moodels.Related_Product_details();
                         melneDex.RelatedItems_ForPOS Relateditemform = new melneDex.RelatedItems_ForPOS();
                         Relateditemform.pid = PID;
                         Relateditemform.ShowDialog();
                         // The dialog's result object reports whether the user finished (isDone),
                         // how many related items were chosen (count) and whether the scanned base
                         // product should still go into the cart.
                         rp = Relateditemform.rpd;
                         if (rp.isDone)
                         {
                             if (rp.count > 0)
                             {
                                 addrelatedpro = true;
                             }
                             if (!rp.isaddbaseproincart)
                             {
                                 // Returning here skips the rest of this method, including the
                                 // promotion re-check at the end.
                                 return;
                             }
                         }
                     }
                }
                

                double Vatpercentage = Convert.ToDouble(dr["Vatpercentage"]);
                string VatState = dr["VatState"].ToString();
                bool Isofferactive = Convert.ToBoolean(dr["Isactiveoffer"]);
                string isnovat = dr["IsNoVat"].ToString();
                string proType = dr["Ptype"].ToString();
                bool IsUnderAlert = Convert.ToBoolean(dr["UnderAlret"].ToString());
                bool isexpire = Convert.ToBoolean(dr["Isexpiryproduct"].ToString());
                bool Issized = Convert.ToBoolean(dr["Issized"].ToString());
                bool Iscolored = Convert.ToBoolean(dr["IsColord"].ToString());
                // A product marked IsNoVat "Yes" is sold with zero VAT whatever its stored
                // percentage.
                if (isnovat == "Yes")
                {
                    Vatpercentage = 0;
                }
                bool combo = Convert.ToBoolean(dr["Comboproduct"].ToString());
                // The alert is only a warning, and the sale carries on after the message is
                // closed.
                if (IsUnderAlert)
                {
                    Group.MexgBox msg = new Group.MexgBox();
                    msg.MessageTxt = GernalClasses.SystemSettings.Alerttext;
                    msg.MsgType = "Warn";
                    msg.ShowDialog();
                }

                if (proType == "Inventory")
                {
                    // Sized or coloured stock is sold through its own dialog, which picks the
                    // variant and writes the line. This method saves nothing itself in that case.
                    if (Issized || Iscolored)
                    {
                  
                        Group.SizesandcolordforsaleForm form = new Group.SizesandcolordforsaleForm();
                        form.PID = PID;
                        form.BilID = BillNotextBox.Text;
                       
                            // In this branch the dialog always gets Issized true, even when only
                            // the colour flag is set.
                            form.Issized = true;
                            form.isexpire = isexpire;
                            form.Iscolored = Iscolored;
                        form.Vatpercentage = Convert.ToString(Vatpercentage);
                        form.VatState = VatState;
                        form.additemwithsaleamounttextBox.Text = AddItemwithsalepricetextBox.Text;
                        form.ShowDialog();

                    }
                    else
                    {
                        double Availqty = Convert.ToDouble(dr["AvailQty"]);

                        // availableqty decides from the row's AvailQty whether the sale may go on.
                        // If it says no, nothing is saved.
                        if (availableqty(Availqty))
                        {
                            if (pr.Rows.Count > 0)
                            {
                                if (isexpire)
                                {
                                    // An expired product only triggers a warning, and the line is
                                    // still saved.
                                    if (DateTime.Now.Date >= Convert.ToDateTime(dr["ExpDate"]))
                                    {
                                        Group.MexgBox msg = new Group.MexgBox();
                                        msg.MessageTxt = "Please Check Expiry Date.Your Product is Expired Now.";
                                        msg.MsgType = "Warn";
                                        msg.ShowDialog();
                                    }
                                }
                                string SID = Convert.ToString(dr["SID"]);
                                double PP = Convert.ToDouble(dr["Purchaseprice"]);
                                double SP = 0;
                                // A price typed in the add-with-price box overrides the stored
                                // sale price.
                                if (AddItemwithsalepricetextBox.Text != string.Empty)
                                {
                                    SP = Convert.ToDouble(AddItemwithsalepricetextBox.Text);

                                }
                                else
                                {
                                    SP = Convert.ToDouble(dr["Saleprice"]);
                                }
                                // When the isofer field is set, PriceInDiscount overrides both the
                                // typed and the stored price.
                                if (isofer)
                                {

                                    SP = Convert.ToDouble(PriceInDiscount);
                                }
                                double Qty = 1;
                                // A non-empty weight replaces the default quantity of 1, so a
                                // scale item is sold by its weight.
                                if (weight != null && weight != "") Qty = Convert.ToDouble(weight);

                                // A product already on the bill is not added as a second row. Its
                                // current quantity is read, its row removed, and a single row
                                // saved again with quantity + 1, or + the scanned weight. The read
                                // has to come before the removal.
                                if (Alreadyproinlist(SID))
                                {
                                    double qty = getqtybaseonSid(SID);
                                    RemoveitemfromSaleditm(SID);
                                    Qty = qty+Qty;

                                    // Tiered offer prices are checked only when an existing line
                                    // is merged. Each row's column 2 is a "min-max" quantity range
                                    // and column 1 the price. With "5-10" and a merged quantity of
                                    // 7, SP becomes that row's price. Ranges include both ends,
                                    // and a later matching row overrides an earlier one.
                                    DataTable DDT = checkifoferactive(PID);
                                    if (DDT.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < DDT.Rows.Count; i++)
                                        {
                                            double price = Convert.ToDouble(DDT.Rows[i][1]);
                                            string Qtyformula = Convert.ToString(DDT.Rows[i][2]);

                                            double firstNo = Convert.ToDouble(Qtyformula.Split('-')[0]);
                                            double secoundNo = Convert.ToDouble(Qtyformula.Split('-')[1]);

                                            if (Qty >= firstNo && Qty <= secoundNo)
                                            {
                                                SP = price;
                                            }
                                        }
                                    }
                                }

                                // Worked example: SP 100, PP 80, Qty 2 and 10% VAT give subtotal
                                // 200, profit 40 and VAT 20.
                                double subtotal = SP * Qty;
                                double profit = SP - PP;
                                profit *= Qty;

                                double Vatamount = 0;
                                // VAT is always worked out on the subtotal, whatever the VAT
                                // state.
                                Vatamount = Convert.ToDouble(Vatpercentage) / 100 * subtotal;
                                double finalvat = 0;
                                // With "Exclude" the line total is subtotal plus VAT (220 in the
                                // example), and with "Include" it is the subtotal (200). Any other
                                // VatState leaves finalvat at 0.
                                if (VatState == "Exclude")
                                {
                                    finalvat = subtotal + Vatamount;
                                }
                                if (VatState == "Include")
                                {
                                    finalvat = subtotal;
                                }

                                Saveinventoryinsolditemdetails(SID, PID, PP,  SP, Qty, subtotal, profit, Vatamount, finalvat);

                                // The offer popup opens after the line is saved, so it can work
                                // with the line already on the bill.
                                if (Isofferactive)
                                {
                                    Group.Offers_inSale_Form_Popup_Form offerform = new Group.Offers_inSale_Form_Popup_Form();
                                    offerform.PID = PID;
                                    offerform.BilID = BillNotextBox.Text;
                                    offerform.ShowDialog();
                                }
                            }
                        }

                    }

                }
                else
                {
                    // Non-inventory items get the same expiry warning. Pricing, merging and saving
                    // are left to SaveNonInventroyPro, which also gets the weight text.
                    if (isexpire)
                    {
                        if (DateTime.Now.Date >= Convert.ToDateTime(dr["ExpDate"]))
                        {
                            Group.MexgBox msg = new Group.MexgBox();
                            msg.MessageTxt = "Please Check Expiry Date.Your Product is Expired Now.";
                            msg.MsgType = "Warn";
                            msg.ShowDialog();
                        }
                    }
                    SaveNonInventroyPro(PID, Vatpercentage, VatState, isexpire, combo,weight);
                    if (Isofferactive)
                    {
                        Group.Offers_inSale_Form_Popup_Form offerform = new Group.Offers_inSale_Form_Popup_Form();
                        offerform.PID = PID;
                        offerform.BilID = BillNotextBox.Text;
                        offerform.ShowDialog();
                    }
                }
            }
            // The whole bill's promotions are recalculated after every scan, since adding one item
            // can change which promotions apply.
            checkProductPromotionandApplyPromotion();
          
        }

        /// <summary>
        /// Defines the columns of PromotionDT, the working table for bill promotions. It must run
        /// once before any promotion check. Adding a column name that already exists makes
        /// DataTable throw.
        /// </summary>
        private void createdatatable()
        {
            PromotionDT.Columns.Add("promotionName", typeof(string));
            PromotionDT.Columns.Add("promotedprolist", typeof(string));
            PromotionDT.Columns.Add("prodincart", typeof(string));
            PromotionDT.Columns.Add("Qty", typeof(decimal));
            PromotionDT.Columns.Add("price", typeof(decimal));
            PromotionDT.Columns.Add("StartDate", typeof(DateTime));
            PromotionDT.Columns.Add("EndDate", typeof(DateTime));
        }

        /// <summary>
        /// Empties the promotion working table, then has SaveDetails.checkandApplyoffer fill it and
        /// apply offers for the current bill number, passing an empty string as the last argument.
        /// </summary>
        private void checkProductPromotionandApplyPromotion()
        {
            // Rows are cleared but the columns stay, so the schema from createdatatable is reused
            // on every call.
            PromotionDT.Rows.Clear();
            melneDex.Moodels.SaveDetails.checkandApplyoffer(PromotionDT,BillNotextBox.Text,"");

        }

        /// <summary>
        /// Returns true when the related-products procedure returns at least one row for the PID.
        /// </summary>
        private bool anyreatedproduct(string proid)
        {
            bool ok = false;
            DataTable Dt = GernalClasses.DbAccess.Oneperameter("USP_select_realted_Prodetails", proid, "@PID");
            if (Dt.Rows.Count > 0)
            {
                ok= true;
            }
            return ok;
        }

        /// <summary>
        /// Returns true only when the type the procedure reports for the barcode is exactly
        /// "Non-Inventory". Any other value, including an empty one, counts as inventory.
        /// </summary>
        private bool isNonInventory(string barcode)
        {
            bool ok = false;
            string proType = GernalClasses.DbAccess.ReturnStringoneparameter("USP_Checkifprois_NonInventory", barcode, "@Barcode");
            if (proType == "Non-Inventory")
            {
                ok = true;
            }
            return ok;
        } 

        /// <summary>
        /// Works out whether a scanned code belongs to a product and, for scale labels, which
        /// product code and weight it carries. A direct barcode match is tried first. If that
        /// fails, an 18-character code is read as a weight label and a 13-character code as a price
        /// label. In multi-barcode mode the result is then decided by the serial table alone.
        /// </summary>
        private static melneDex.Moodels.BarcodereturnValues barcodematchorNot(string barcode)
        {
            melneDex.Moodels.BarcodereturnValues BRV = new melneDex.Moodels.BarcodereturnValues();
            DataTable pr = GernalClasses.DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_Barcode",barcode,"@Barcode");
            if (pr.Rows.Count > 0)
            {

                BRV.isbarcodeexisit = true;
            }
            else
            {
                // Weight label: characters 1-5 are the product code and characters 6-10 the
                // weight. Three whole digits and two decimals, so "01250" becomes "012.50".
                if (barcode.Length == 18)
                {
                    string productcode = barcode.Substring(1, 5);
                    DataTable pr1 = GernalClasses.DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_Barcode", productcode, "@Barcode");

                    // The label fields are used only when the product code is marked as a scale
                    // item. Otherwise the code stays unmatched.
                    if (isweingscalebarcode(productcode))
                    {
                        string weighingpart = barcode.Substring(6, 5);
                        string bigloads = weighingpart.Substring(0, 3);
                        string smallloads = weighingpart.Substring(3, 2);

                        string weights = bigloads + "." + smallloads;

                        BRV.isweighingproduct = true;
                        BRV.isbarcodeexisit = true;
                        BRV.Barcode = productcode;
                        BRV.weight = weights;
                    }
                }

                // Price label: characters 2-6 are the product code and characters 7-11 the total
                // price, split the same way. "01250" becomes "012.50", and the weight is that
                // amount divided by the unit sale price.
                if (barcode.Length == 13)
                {
                    string productcode = barcode.Substring(2, 5);
                    string weighingpart = barcode.Substring(7, 5);
                    string bigloads = weighingpart.Substring(0, 3);
                    string smallloads = weighingpart.Substring(3, 2);

                    string weights = bigloads + "." + smallloads;

                    if (isweingscalebarcode(productcode))
                    {
                        // for totel amount
                        BRV.isweighingproduct = true;
                        BRV.isbarcodeexisit = true;
                        BRV.Barcode = productcode;
                        string totalweight = gettotalweightonthebaseofTotalprice(productcode, weights);

                        // The computed weight is rounded to three decimals. An amount of 12.50 at
                        // a sale price of 5 gives 2.5, stored as "2.500".
                        totalweight = Convert.ToDecimal(string.Format("{0:0.000}", Convert.ToDecimal(totalweight))).ToString();
                        BRV.weight = totalweight;
                    }
                }
            }
            // In multi-barcode mode the serial table has the final say. A miss there warns the
            // user and sets the result to not found, even if a match was found above.
            if (GernalClasses.SystemSettings.BarcodeType == "Multi Barcode")
            {
                DataTable Dt2 = GernalClasses.DbAccess.Oneperameter("USP_Search_ProductsDetailsbaseon_Multibarcode",
                    barcode, "@Barcode");
                if (Dt2.Rows.Count > 0)
                {

                    BRV.isbarcodeexisit = true;
                }
                else
                {
                    Group.MexgBox msg = new Group.MexgBox();
                    msg.MessageTxt = "IMEI/SERIAL NOT AVAILABLE.";
                    msg.MsgType = "Warn";
                    msg.ShowDialog();
                    BRV.isbarcodeexisit = false;
                }
            }
            // On a miss, the Barcode.wav file next to the executable is played when the sound
            // setting is "Yes".
            if (!BRV.isbarcodeexisit)
            {
                if (GernalClasses.SystemSettings.allowvnnotificatiiononNobarcodefound == "Yes")
                {
                    var path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    var filepath = System.IO.Path.Combine(path, "Barcode.wav");
                    System.Media.SoundPlayer play = new System.Media.SoundPlayer(filepath);
                    play.Play();
                }
            }
            return BRV;
        }


        /// <summary>
        /// Returns the scale weight implied by a label's total price: the amount divided by the
        /// product's sale price, as text. If the barcode has no sale-price row, it returns an empty
        /// string.
        /// </summary>
        private static string gettotalweightonthebaseofTotalprice(string scalebarcode, string totalamount)
        {
            string weight = "";
            DataTable Dt = GernalClasses.DbAccess.Oneperameter("USP_Select_saleprice_basenbarcode", scalebarcode, "@Barcode");
            if (Dt.Rows.Count > 0)
            {
                DataRow dr = Dt.Rows[0];
                decimal Saleprice = Convert.ToDecimal(dr["Saleprice"]);

                weight = (Convert.ToDecimal(totalamount) / Saleprice).ToString();
            }

            return weight;

        }

        /// <summary>
        /// Opens the quick-add product dialog, prefilled with the code the cashier typed. If the
        /// dialog returns a barcode, that product is sold at once as one unit and the bill grid is
        /// reloaded. The barcode box is cleared in every case.
        /// </summary>
        private void Showquickaddform()
        {
            melneDex.Group.AddQuick_Producst q = new melneDex.Group.AddQuick_Producst();
            q.getbarcode = BarcodeseachtextBox.Text;
            q.ShowDialog();
            BarcodeseachtextBox.Clear();
            if (q.barcode != null && q.barcode != string.Empty)
            {
                BarcodeseachtextBox.Text = q.barcode;
                Saleditembaseonbarcode(q.barcode, "");
                GetandSetSaledItemdetilsBaseonBilNo();
                BarcodeseachtextBox.Clear();
                BarcodeseachtextBox.Focus();
            }
        }

        /// <summary>
        /// True only when the scale-item procedure returns exactly the text "True". Null or any
        /// other text means not a scale item.
        /// </summary>
        private static bool isweingscalebarcode(string scalebarcode)
        {
            bool isyes = false;

            string is0rotno = GernalClasses.DbAccess.ReturnStringoneparameter("USP_Check_ifscaleitem", scalebarcode, "@barcode");
            if (is0rotno != null)
            {
                if (is0rotno == "True")
                {
                    isyes = true;
                }
            }
            return isyes;
        }

        public string LeftText { get; set; }

        public string RightText { get; set; }

        /// <summary>
        /// Adds each product returned for the entered barcode to the bill. A styled button is built
        /// per row but is never placed on the form. It only carries the product's Name and Text
        /// into the shared save path.
        /// </summary>
        private void MakeproductBTbaseonbarcodeNo()
        {
            DataTable Dt = getProdetailsBaseOnBarcode();
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                string Name = Convert.ToString(Dt.Rows[i][0]);
                string Text = Convert.ToString(Dt.Rows[i][1]);
                string Ptype = Convert.ToString(Dt.Rows[i][5]);
                string mColor = "red";
                Color c = ColorTranslator.FromHtml(mColor);
                Button mybutton = new Button();
                mybutton.Name = Name;
                mybutton.Text = Text;
                stylsofProduct(mybutton);

                mybutton.BackColor = c;
                SaveCompleteSoldProDetails(mybutton);

                // After each add, grid columns 0 and 5 are hidden and the barcode box is cleared
                // for the next scan.
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[5].Visible = false;
                BarcodeseachtextBox.Clear();
            }
        }

        /// <summary>
        /// Product-button click: saves the clicked product to the bill, refreshes the grid and
        /// makes grid column 0 visible again.
        /// </summary>
        private void Pro_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            SaveCompleteSoldProDetails(b);
            dataGridView1.Columns[0].Visible = true;
        }

       
        /// <summary>
        /// Common save path for product buttons. The product is saved with an empty weight, so it
        /// goes in as one unit, and the bill grid is then reloaded from the database.
        /// </summary>
        private void SaveCompleteSoldProDetails(Button pro)
        {

            Saveinventroyandnoninventoryandselectprodetils(pro,"");
            GetandSetSaledItemdetilsBaseonBilNo();

        }
        /// <summary>
        /// Appends a button column named "Deltrow" to the bill grid, with Htext as its header and
        /// btext on every button. It also sets the header style and recalculates the total box.
        /// </summary>
        private void CreateGridBtn(string Htext, string btext)

        {
            DataGridViewButtonColumn newCol = new DataGridViewButtonColumn();

            newCol.FlatStyle = FlatStyle.Popup;

            newCol.HeaderText = Htext;

            newCol.Name = "Deltrow";

            newCol.Visible = true;

            newCol.Text = btext;

            // With this flag set, every row shows btext as the button caption instead of a cell
            // value.
            newCol.UseColumnTextForButtonValue = true;

            // The shared grid design is applied before the column is added and before the green
            // Verdana header settings below, so those settings replace any header colour or font
            // it sets.
            InvenToryComputer.Moodels.CustomDesign.DesignPOSGrid(dataGridView1);

            dataGridView1.Columns.Add(newCol);
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Green;

            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 14, FontStyle.Regular);

            // Column 4 of the grid is summed into TotaltextBox so the bill total matches the rows
            // on screen.
            InvenToryComputer.Moodels.GridCellSum.CellSum(dataGridView1, 4, TotaltextBox);
        }

       
    }
}
