/*
 * Lets a cashier add items from offer or product groups to an open bill. Group buttons come from
 * the database, either all groups or only those linked to PID, and the first group is opened at
 * once. Clicking a product checks the active group's selection limits, stores a one-unit sold-item
 * row for the bill and reloads the grid. The grid lists the bill's sold rows filtered by
 * lastSaledSr. Load takes that value from the shared FirstSr in dine-in, takeaway or collection
 * mode, and otherwise from USP_Select_MaxSaledSr. Rows can be deleted, repriced, given remarks or
 * have their quantity changed, and each edit that changes data rebinds the grid, re-adds the
 * delete button column and hides the internal columns, in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using RetailShop_POS.GernalClasses;
using InvenToryComputer.Moodels;
using System.IO;

namespace RetailShop_POS.Group
{
    /// <summary>
    /// Callers set PID, BilID and optionally probrandname before showing the form, because Load
    /// reads them; the offer branch below does this for the nested popup it opens with ShowDialog.
    /// </summary>
    public class Offers_inSale_Form_Popup_Form : Form
    {
        /// <summary>
        /// Sr of the grid row last clicked; null until the first CellClick, which lets addqtybutton
        /// and QtytextBox_TextChanged do nothing while no row is selected. Delete, quantity and
        /// price edits all act on this row.
        /// </summary>
        private string Getsaleditemsr;
        private string Activegrmname;
        /// <summary>
        /// Sr marker set in Load; it filters the grid through GetSolditemsbaseonbillNo and scopes
        /// the bulk delete run by the Close button.
        /// </summary>
        private string lastSaledSr;
       

        public Offers_inSale_Form_Popup_Form()
        {
            InitializeComponent();
        }

        public string probrandname { get; set; }
        /// <summary>
        /// Product whose offer groups are listed; when null, every group from USP_Select_GropsName
        /// is listed and validated instead. Also the key used to read the printer name copied onto
        /// chosen items.
        /// </summary>
        public string PID { get; set; }
        /// <summary>
        /// Bill number; Load copies it into the hidden BillNotextBox, which every query and insert
        /// then reads.
        /// </summary>
        public string BilID { get; set; }

        private void Donebutton_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void Offers_inSale_Form_Popup_Form_Load(object sender, EventArgs e)
        {
            // In dine-in, takeaway or collection mode the Sr is cached in the static FirstSr, so a
            // nested popup for the same order reuses it instead of querying a newer maximum; in
            // other modes it is queried every time.
            if (SystemSettings.Dinein == "Yes" || SystemSettings.TakeAway == "Yes" || SystemSettings.Collection == "Yes")
            {

                // FirstSr counts as unset when it is null, empty or "0"; Done resets it to "" so
                // the next order queries again.
                if (melneDex.GernalClasses.GernalClassevariables.FirstSr != "0" && melneDex.GernalClasses.GernalClassevariables.FirstSr != null && melneDex.GernalClasses.GernalClassevariables.FirstSr != string.Empty && melneDex.GernalClasses.GernalClassevariables.FirstSr != "")
                {
                    lastSaledSr = melneDex.GernalClasses.GernalClassevariables.FirstSr;
                }
                else
                {
                    lastSaledSr = DbAccess.Scalerrun("USP_Select_MaxSaledSr");
                    melneDex.GernalClasses.GernalClassevariables.FirstSr = lastSaledSr;

                }
            }
            else
            {
                lastSaledSr = DbAccess.Scalerrun("USP_Select_MaxSaledSr");

            }

            MakeGroupsButtons();
            // Must come before the grid load, because GetSolditemsbaseonbillNo is fed from this
            // text box, not from BilID.
            BillNotextBox.Text = BilID;
            CustomDesign.DesignDataGrid(dataGridView1);
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
            // Added after DataSource is set so the button column follows the bound columns;
            // dataGridView1_CellContentClick expects it at index 8, which holds only when the
            // query returns eight columns.
            CreateGridBtn("Delete", "X");
            AddItemwithsalepricetextBox.Clear();
            Hidecells();


        }
        /// <summary>
        /// Rebuilds the group buttons, then auto-selects the first row's group so the product panel
        /// is filled on open. Column 0 is the name, column 2 becomes the button background and
        /// column 1 the text colour, both parsed by ColorTranslator.FromHtml, which accepts hex
        /// such as #FF0000 as well as colour names. Rows with an empty name get no button; if the
        /// first row's name is empty, no group is selected and the product panel keeps what it
        /// held.
        /// </summary>
        private void MakeGroupsButtons()
        {
            GroupNamedflowLayoutPanel.Controls.Clear();

            DataTable dt = null;
            if (PID != null)
            {
                dt = GetgroupsBaseOnPID();

            }
            else
            {
                dt = Getgroups();
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string Gname = Convert.ToString(dt.Rows[i][0]);
                if (Gname != string.Empty)
                {
                    string forcolor = Convert.ToString(dt.Rows[i][2]);
                    Color BackgroundColor = System.Drawing.ColorTranslator.FromHtml(forcolor);
                    Button Gbtn = new Button();
                    Gbtn.Text = Gname;
                    string Backcolor = Convert.ToString(dt.Rows[i][1]);
                    Color ForeGroundColor = System.Drawing.ColorTranslator.FromHtml(Backcolor);

                    Gbtn.ForeColor = ForeGroundColor;
                    // stylsofFont looks up an image by the button text, so group buttons go
                    // through the same product-image lookup and size settings as product buttons.
                    stylsofFont(Gbtn);
                    Gbtn.AutoSize = true;
                    Gbtn.BackColor = BackgroundColor;
                    Gbtn.Click += new EventHandler(Gbtn_Click);
                    GroupNamedflowLayoutPanel.Controls.Add(Gbtn);
                }
            }
            if (dt.Rows.Count > 0)
            {
                string gname = Convert.ToString(dt.Rows[0][0]);
                if (gname != "" && gname != string.Empty)
                {
                    Activegrmname = gname;
                    MakeProductButonbaseongname(gname);
                }
            }
        }
        private DataTable Getgroups()
        {
            return DbAccess.withoutperameter("USP_Select_GropsName");
        }


        /// <summary>
        /// Shared handler for every group button; the button's Text is used as the group name for
        /// the product query.
        /// </summary>
        void Gbtn_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            Activegrmname = btn.Text;
            MakeProductButonbaseongname(Activegrmname);
        }
        /// <summary>
        /// Fills the product panel for one group. Each button's Name carries the product id from
        /// column 0, which Probt_Click and the save path use as the PID. Column 10 is a promotion
        /// amount; when non-zero it is appended, so name Fries, 1.5 and sign £ give "Fries (1.5£)".
        /// Colours in columns 11 (background) and 12 (text) go through Color.FromName, so only
        /// colour names, not hex values, are understood here.
        /// </summary>
        private void MakeProductButonbaseongname(string grmname)
        {
            ProductsNameflowLayoutPanel.Controls.Clear();
            DataTable dt = getProdetails(grmname);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string id = Convert.ToString(dt.Rows[i][0]);
                string proname = Convert.ToString(dt.Rows[i][1]);
                double promo = Convert.ToDouble(dt.Rows[i][10]);

                if (proname != string.Empty)
                {
                    string fordcolord = dt.Rows[i][11].ToString();
                    string forecolord = dt.Rows[i][12].ToString();
                    Color Forecl = System.Drawing.Color.FromName(forecolord);
                    Color Backcl = System.Drawing.Color.FromName(fordcolord);

                    Button probt = new Button();
                    probt.Name = id;
                    probt.BackColor = Backcl;
                    if (promo != 0)
                    {
                        probt.Text = proname + " (" + promo + ShoopinfoForReportscls.crancysign + ")";
                    }
                    else
                    {
                        probt.Text = proname;
                    }
                    probt.ForeColor = Forecl;
                    stylsofFont(probt);
                    ProductsNameflowLayoutPanel.Controls.Add(probt);
                    probt.Click += new EventHandler(Probt_Click);
                }
            }

        }

        /// <summary>
        /// Checks the active group's limits before anything is written. The printer name is read
        /// for the popup's PID, the parent product, and copied onto the clicked product's row, so
        /// the chosen item carries that printer; only then is the item saved.
        /// </summary>
        void Probt_Click(object sender, EventArgs e)
        {
            if (IsValidForAdd())
            {
                Button pro = sender as Button;
                string getprintertitle = DbAccess.ReturnStringoneparameter("USP_Select_printeranem", PID, "@PID");
                updateprinterNameingropitem(pro.Name, getprintertitle);
                SaveCompleteSoldProDetails(pro);
            }

        }

        /// <summary>
        /// Overwrites PrinterName on the Product_Details row whose PID equals name; nulls become
        /// empty strings so both parameters always carry a value.
        /// </summary>
        private void updateprinterNameingropitem(string name, string getprintertitle)
        {
            string queryString = @" UPDATE [dbo].[Product_Details]  SET   [PrinterName] = @PrinterName   WHERE [PID]=@PID ";
            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand(queryString, Conn))
                {
                    cmd.Parameters.AddWithValue("@PrinterName", getprintertitle ?? string.Empty);
                    cmd.Parameters.AddWithValue("@PID", name ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
        }      
        /// <summary>
        /// Decides whether one more item may be added from the active group. count starts at 1 and
        /// gains one per grid row of that group, so it is the total after this add. MultiSele "No"
        /// refuses once any row exists; otherwise count must not exceed MaxSele. With MaxSele 3,
        /// two rows give count 3 and pass, three rows give 4 and are refused. Without a restriction
        /// row MaxSele stays "0", so any add is refused. An empty MaxSele makes Convert.ToInt16
        /// throw, the catch swallows it and the add is allowed.
        /// </summary>
        private bool IsValidForAdd()
        {
            bool valid = true;
            try
            {
                string multisel = "";
                string minselevalue = "0";
                string maxselevalue = "0";

                DataTable dt = Getgristrictionbaseongname(Activegrmname);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    multisel = (dr["MultiSele"]).ToString();
                    minselevalue = (dr["MinSele"]).ToString();
                    maxselevalue = (dr["MaxSele"]).ToString();
                }

                int count = 1;
                // Rows are counted from the grid, so only items shown for this bill and
                // lastSaledSr count toward the limit.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string gpname = Convert.ToString(row.Cells["gname"].Value);
                    if (gpname == Activegrmname)
                    {
                        count = count + 1;
                    }
                }
                if (multisel == "No")
                {

                    if (count > 1)
                    {
                        valid = false;

                        MexgBox f1 = new MexgBox();

                        f1.MessageTxt = "Multi Selection are not Allowed";
                        f1.MsgType = "Warn";
                        f1.ShowDialog();
                    }
                }
                else
                {
                    if (count > Convert.ToInt16(maxselevalue))
                    {
                          valid = false;

                        MexgBox f1 = new MexgBox();

                        f1.MessageTxt = "Maximim Selection " + maxselevalue + " So Don't Processed the Limit";
                        f1.MsgType = "Warn";
                        f1.ShowDialog();

                    }
                }
            }
            catch
            {

            }
            return valid;

        }
        /// <summary>
        /// Saves the product, then rebinds the grid. Columns.Clear drops the old delete column
        /// first; without it CreateGridBtn would add a second button column on every save. The
        /// override price box is cleared so the next click uses the stored price.
        /// </summary>
        private void SaveCompleteSoldProDetails(Button pro)
        {
            Saveinventroyandnoninventoryandselectprodetils(pro);

            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
            CreateGridBtn("Delete", "X");
            AddItemwithsalepricetextBox.Clear();
            Hidecells();
        }

        /// <summary>
        /// Builds the delete column, named Deltrow, whose every cell shows btext; the shared grid
        /// style is reapplied and the headers restyled after it is added.
        /// </summary>
        private void CreateGridBtn(string Htext, string btext)
        {
            DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
            buttonColumn.FlatStyle = FlatStyle.Popup;
            buttonColumn.HeaderText = (Htext);
            buttonColumn.Name = "Deltrow";
            buttonColumn.Text = (btext);
            buttonColumn.UseColumnTextForButtonValue = true;
            CustomDesign.DesignDataGrid(dataGridView1);

            dataGridView1.Columns.Add(buttonColumn);
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Green;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 14, FontStyle.Regular);
        }

        /// <summary>
        /// Reads the product row and routes the save. Sized or coloured inventory goes to
        /// SizesandcolordforsaleForm, which is left to handle the insert. Offer products are saved
        /// and reopened in a new popup, other inventory goes through the stock check, and
        /// everything else takes the non-inventory path. The flag columns are parsed with
        /// Convert.ToBoolean, so they must read True or False, and Rows[0] needs the product to
        /// exist.
        /// </summary>
        private void Saveinventroyandnoninventoryandselectprodetils(Button pro)
        {
            string proid = pro.Name;
            DataTable dt = Getprodetailsforssale(pro.Name);
            DataRow row = dt.Rows[0];
            string pdescription = row["PDescription"].ToString();
            double Vatpercentage = Convert.ToDouble(row["Vatpercentage"].ToString());
            string VatState = row["VatState"].ToString();
            string ptype = row["Ptype"].ToString();
            bool Isofferactivepro = Convert.ToBoolean(row["Isactiveoffer"].ToString());
            bool Isexpire = Convert.ToBoolean(row["Isexpiryproduct"].ToString());
            bool Issize = Convert.ToBoolean(row["Issized"].ToString());
            bool Iscolor = Convert.ToBoolean(row["IsColord"].ToString());
            bool UnderAlret = Convert.ToBoolean(row["UnderAlret"].ToString());
            string IsNoVat = row["IsNoVat"].ToString();
            // IsNoVat "Yes" zeroes the rate for every branch below, the one handed to the size and
            // colour form included.
            if (IsNoVat == "Yes")
            {
                Vatpercentage = 0;
            }

            // Alert
            if (UnderAlret)
            {
                MexgBox f1 = new MexgBox();

                f1.MessageTxt = SystemSettings.Alerttext;
                f1.MsgType = "Warn";
                f1.ShowDialog();

            }

            if (ptype == "Inventory")
            {
                //  checking ther product will size or color 
                if (Issize | Iscolor)
                {
                    SizesandcolordforsaleForm sizecolor = new SizesandcolordforsaleForm();

                    sizecolor.PID = pro.Name;
                    sizecolor.BilID = BillNotextBox.Text;
                    // Issized is passed as true for both cases that reach this branch, sized or
                    // only coloured; Iscolored tells the two apart.
                    sizecolor.Issized = true;
                    sizecolor.isexpire = Isexpire;
                    sizecolor.Iscolored = Iscolor;
                    sizecolor.Vatpercentage = Convert.ToString(Vatpercentage);
                    sizecolor.VatState = VatState;
                    // The override price is handed on so a one-off price also reaches sized or
                    // coloured items.
                    sizecolor.additemwithsaleamounttextBox.Text = AddItemwithsalepricetextBox.Text;
                    sizecolor.ShowDialog();


                }
                // checking offers
                else if (Isofferactivepro)
                {
                    // The chosen product has offers of its own, so a fresh popup keyed by that
                    // product is opened. The item is saved first so the new popup's grid lists it.
                    // This form is closed before the modal ShowDialog, so the new popup takes
                    // its place. FirstSr is left unchanged, so in dine-in, takeaway or collection
                    // mode the new popup keeps the same lastSaledSr.
                    Offers_inSale_Form_Popup_Form offerform = new Offers_inSale_Form_Popup_Form();
                    offerform.PID = pro.Name;
                    offerform.BilID = BillNotextBox.Text;
                    SaveincentoryItem(proid, Vatpercentage, VatState);
                    this.Close();
                    offerform.ShowDialog();
                }
                else
                {
                    SaveincentoryItem(proid, Vatpercentage, VatState);
                }

            }
            else
            {

                SaveNonInventroyPro(proid, Vatpercentage, VatState, Isexpire);
            }
        }
        private void SaveincentoryItem(string proid, double Vatpercentage, string vatincludexclud)
        {
            DataTable dt = getStockdetail(proid);
            if (dt.Rows.Count > 0)
            {
                double availqty = Convert.ToDouble(dt.Rows[0][4]);
                // Quantity of this product already sold on this bill, as a string that may be
                // empty.
                string ssolditems = DbAccess.ReturnStringwithTwoparameter("USP_Select_Solditems", proid, BillNotextBox.Text, "@PID", "@BilNo");
                if (availableqty(availqty, ssolditems))
                {

                    if (dt.Rows.Count > 0)
                    {
                        string sID = Convert.ToString(dt.Rows[0][0]);
                        double purchaseprice = Convert.ToDouble(dt.Rows[0][2]);
                        double saleprice = 0;

                        if (AddItemwithsalepricetextBox.Text != string.Empty)
                        {
                            saleprice = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                        }
                        else
                        {
                            saleprice = Convert.ToDouble(dt.Rows[0][3]);

                        }

                        double qty = 1;
                        double amount = saleprice * qty;
                        double profit = saleprice - purchaseprice;
                        double vat = 0;
                        vat = Convert.ToDouble((Convert.ToDouble(Vatpercentage) / 100) * saleprice);
                        double totalamount = 0;
                        if (vatincludexclud == "Exclude")
                        {
                            totalamount = amount + vat;
                        }
                        if (vatincludexclud == "Include")
                        {
                            totalamount = amount;
                        }
                        Saveinventoryinsolditemdetails(sID, proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount);
                    }
                }
            }
        }
        /// <summary>
        /// Products flagged as expiring are refused with a warning once their expiry date has
        /// passed; all other non-inventory products are saved directly.
        /// </summary>
        private void SaveNonInventroyPro(string proid, double Vatpercentage, string vatincludexclud, bool Isexpiry)
        {
            if (Isexpiry)
            {

                if (checkproexporNot(proid))
                {
                    MexgBox b = new MexgBox();
                    b.MessageTxt = "Product is expired";
                    b.MsgType = "Warn";
                    b.ShowDialog();

                }
                else
                {

                    SaveSolditemdetails(proid, Vatpercentage, vatincludexclud);
                }
            }
            else
            {

                SaveSolditemdetails(proid, Vatpercentage, vatincludexclud);
            }
        }

        /// <summary>
        /// Same pricing rules as SaveincentoryItem, but prices come from columns 0 (purchase) and 1
        /// (sale) of the price query and there is no stock check; an empty result saves nothing.
        /// </summary>
        private void SaveSolditemdetails(string proid, double Vatpercentage, string vatincludexclud)
        {
            DataTable dt = GetSaleandPurchasepriceofnoninventory(proid);
            if (dt.Rows.Count > 0)
            {

                double purchaseprice = Convert.ToDouble(dt.Rows[0][0]);
                double saleprice = 0;
                if (AddItemwithsalepricetextBox.Text != string.Empty)
                {
                    saleprice = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                }
                else
                {
                    saleprice = Convert.ToDouble(dt.Rows[0][1]);
                }
                double qty = 1;
                double amount = saleprice * qty;
                double profit = saleprice - purchaseprice;
                double vat = 0;
                vat = (Vatpercentage / 100) * saleprice;
                double totalamount = 0;
                if (vatincludexclud == "Exclude")
                {
                    totalamount = amount + vat;
                }
                if (vatincludexclud == "Include")
                {
                    totalamount = amount;
                }
                Saveinsolditemdetails(proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount);
            }
        }

        private void Saveinsolditemdetails(string proid, double purchaseprice, double saleprice, double qty, double amount, double profit, double vat, double totalamount)
        {
            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Insert_Sold_Items", Conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SaveSolditemsperamters(proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount, cmd, "0");
                    cmd.Parameters.AddWithValue("@Psr", "0");
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads the expiry date with ExecuteScalar and casts it straight to DateTime, so the
        /// procedure must return a date. Expired means on or before now, time of day included: an
        /// expiry of today at 00:00 counts as expired for the whole of today.
        /// </summary>
        private bool GetproexpDate(string proid)
        {
            bool Expire = false;
            DateTime ExpDate;
            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_Non_Inventory_ProexpDate", Conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProId", proid);
                    ExpDate = (DateTime)cmd.ExecuteScalar();
                }
            }
            if (ExpDate <= DateTime.Now)
            {
                Expire = true;
            }
            else
            {
                Expire = false;
            }

            return Expire;
        }

        private DataTable GetSaleandPurchasepriceofnoninventory(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_Saleandpurcsprice_Bason_PID", proid, "@PID");
        }

        private bool checkproexporNot(string proid)
        {
            bool expCheck = GetproexpDate(proid);
            return expCheck;
        }

        private void Saveinventoryinsolditemdetails(string sID, string proid, double purchaseprice, double saleprice, double qty, double amount, double profit, double vat, double totalamount)
        {


            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Insert_Sold_Items", Conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SaveSolditemsperamters(proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount, cmd, "0");
                    cmd.Parameters.AddWithValue("@Psr", sID);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds the shared insert parameters. Amount, profit, VAT and total are rounded to two
        /// decimals by formatting and re-parsing, so 2.3456 becomes 2.35; Rate and Purchaseprice go
        /// in unrounded. Format and parse both use the current culture, so the round trip also
        /// holds where the decimal sign is a comma. Every row is marked for the kitchen, and
        /// ispromotion is passed through as given; both callers pass "0".
        /// </summary>
        private void SaveSolditemsperamters(string proid, double purchaseprice, double saleprice, double qty, double amount, double profit, double vat, double totalamount, SqlCommand cmd, string ispromotion)
        {
            string amounttext = string.Format("{0:0.00}", Convert.ToDecimal(amount)).ToString();
            amount = Convert.ToDouble(amounttext);
            string proftext = string.Format("{0:0.00}", Convert.ToDecimal(profit)).ToString();
            profit = Convert.ToDouble(proftext);
            string vattxt = string.Format("{0:0.00}", Convert.ToDecimal(vat)).ToString();
            vat = Convert.ToDouble(vattxt);
            string totaltxt = string.Format("{0:0.00}", Convert.ToDecimal(totalamount)).ToString();
            totalamount = Convert.ToDouble(totaltxt);

            cmd.Parameters.AddWithValue("@BilNo", BillNotextBox.Text);
            cmd.Parameters.AddWithValue("@PID", proid);
            cmd.Parameters.AddWithValue("@Rate", saleprice);
            cmd.Parameters.AddWithValue("@Qty", qty);
            cmd.Parameters.AddWithValue("@Amount", amount);
            cmd.Parameters.AddWithValue("@Profit", profit);
            cmd.Parameters.AddWithValue("@Vatamount", vat);
            cmd.Parameters.AddWithValue("@totalamountwithvat", totalamount);
            cmd.Parameters.AddWithValue("@Purchaseprice", purchaseprice);
            cmd.Parameters.AddWithValue("@Gname", Activegrmname);
            cmd.Parameters.AddWithValue("@KitchenStatus", "Yes");
            if (probrandname == null || probrandname == string.Empty)
            {
                probrandname = "";
            }
            cmd.Parameters.AddWithValue("@BrandNameforgrp", probrandname);
            cmd.Parameters.AddWithValue("@IMINo", "");

            cmd.Parameters.AddWithValue("@IsPromotionpro", ispromotion);
            cmd.Parameters.AddWithValue("@PromotionID", "");

        }
        /// <summary>
        /// Subtracts what is already sold on the bill from stock; an empty or null string counts as
        /// nothing sold. Stock 5 with "5" sold leaves 0 and shows the empty-stock warning; with "4"
        /// sold, 1 remains and the add goes ahead.
        /// </summary>
        private bool availableqty(double availqty, string ssolditems)
        {
            double soldqty = 0;
            if (ssolditems != "" && ssolditems != null)
            {
                soldqty = Convert.ToDouble(ssolditems);
            }
            availqty = availqty - soldqty;
            if (availqty <= 0)
            {
                MessageBoxClass.ShowWarningMessage("There is no Stock available for sale", "Empty Stock");
                return false;
            }
            else return true;
        }

        private DataTable getStockdetail(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_StockInf", proid, "@proid");
        }
        private DataTable Getprodetailsforssale(string Pname)
        {
            return DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_ProID", Pname, "@PID");
        }
        private DataTable GetSolditemsbaseonbillNo(string bilNo)
        {
            // The @Sr filter is lastSaledSr, so the grid shows only rows matching that marker as
            // well as the bill number.
            return DbAccess.Withtwoparamtere("USP_Select_Solditems_baseon_billNo_And_SaledSr", "@Bilno", "@Sr", bilNo, lastSaledSr);
        }
        DataTable getProdetails(string gname)
        {
            return DbAccess.Oneperameter("USP_SelectAll_Prodetails_andSaleprice_ForDynamicbuttons_BaseonGroupName", gname, "@Gname");
        }
        /// <summary>
        /// Applies image and size to any dynamic button. The image is looked up by the text before
        /// the first '(', so "Fries (1.5£)" searches for "Fries " with its trailing space. When
        /// PImage is set, the bytes are read from column 0. The last four lines run in every case,
        /// so size comes from the groupbox settings and the text always ends centred, even over an
        /// image.
        /// </summary>
        private void stylsofFont(Button probt)
        {
            string probtname = probt.Text;
            string[] probtnamesplit = probtname.Split('(');

            DataTable dt = GetImageofprobutton(probtnamesplit[0]);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                if (dr["PImage"].ToString() != string.Empty)
                {

                    byte[] img = (byte[])dr[0];
                    if (img != null)
                    {

                        // Image.FromStream needs its stream kept open while the image is in use,
                        // so ms is not disposed here.
                        MemoryStream ms = new MemoryStream(img);
                        probt.BackgroundImage = Image.FromStream(ms);
                        probt.BackgroundImageLayout = ImageLayout.Stretch;
                        probt.Font = new System.Drawing.Font("Verdana", Convert.ToInt16(SystemSettings.groupboxtexsize));
                        probt.TextAlign = ContentAlignment.BottomCenter;
                    }
                }
                else
                {
                    probt.Font = new System.Drawing.Font("Verdana", Convert.ToInt16(SystemSettings.groupboxtexsize));
                    probt.TextAlign = ContentAlignment.MiddleCenter;


                }
            }
            probt.Height = Convert.ToInt16(SystemSettings.groupboxheight);
            probt.Width = Convert.ToInt16(SystemSettings.groupboxwidth);
            probt.Font = new System.Drawing.Font("Verdana", Convert.ToInt16(SystemSettings.groupboxtexsize));
            probt.TextAlign = ContentAlignment.MiddleCenter;

        }

        private DataTable GetImageofprobutton(string name)
        {
            return DbAccess.Oneperameter("USP_Select_product_Image", name, "@Name");
        }

        private DataTable Getgristrictionbaseongname(string gname)
        {
            return DbAccess.Oneperameter("USP_Select_Group_Ristriction_Baseon_Gname", gname, "@Gname");
        }

        private DataTable GetgroupsBaseOnPID()
        {
            return DbAccess.Oneperameter("USP_Select_GropsName_BaseOnPID", PID, "@PID");
        }

        private void flowLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Donebutton_Click_1(object sender, EventArgs e)
        {
            // Done closes only when every group passes its checks, then clears FirstSr so the next
            // popup fetches a fresh Sr. Close, not Dispose: a dialog disposed inside its own loop
            // leaves the POS window disabled under Mono.
            if (IsValidForDoneandAddingrid())
            {

                this.Close();
                melneDex.GernalClasses.GernalClassevariables.FirstSr = "";
            }

        }
        /// <summary>
        /// Done's check. For every group, either those linked to PID or all of them, count is that
        /// group's rows plus one. ForceSele "Yes" needs at least one row, and count &lt;= MinSele
        /// is refused, so MinSele 2 needs two rows: one row gives count 2 and is refused, two give
        /// 3 and pass. Both checks can fire for one group, each with its own warning, and the loop
        /// carries on. Restriction values are declared outside the loop, so a group with no
        /// restriction row is checked with the previous group's values.
        /// </summary>
        private bool IsValidForDoneandAddingrid()
        {
            bool valid = true;
            string multisel = "";
            string minselevalue = "0";
            string maxselevalue = "0";
            string forcesele = "";

            DataTable allGdt = null;
            if (PID != null)
            {
                allGdt = GetgroupsBaseOnPID();

            }
            else
            {
                allGdt = Getgroups();
            }
            for (int j = 0; j < allGdt.Rows.Count; j++)
            {
                string graname = Convert.ToString(allGdt.Rows[j][0]);
                DataTable dt = Getgristrictionbaseongname(graname);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    forcesele = (dr["ForceSele"]).ToString();
                    multisel = (dr["MultiSele"]).ToString();
                    minselevalue = (dr["MinSele"]).ToString();
                    maxselevalue = (dr["MaxSele"]).ToString();
                }

                int count = 1;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {

                    string gpname = Convert.ToString(row.Cells["gname"].Value);
                    if (gpname == graname)
                    {
                        count = count + 1;
                    }

                }
                if (forcesele == "Yes")
                {
                    if (count <= 1)
                    {
                        valid = false;

                        MexgBox f1 = new MexgBox();

                        f1.MessageTxt = "'" + graname + "' Please Select Minimum 1 item";
                        f1.MsgType = "Warn";
                        f1.ShowDialog();

                    }
                }

                if (count <= Convert.ToInt16(minselevalue))
                {
                    valid = false;
                    MexgBox f1 = new MexgBox();

                    f1.MessageTxt = "'" + graname + "' You Must Select Minimum '" + minselevalue + "'Items";
                    f1.MsgType = "Warn";
                    f1.ShowDialog();

                }


            }
            return valid;
        }

        /// <summary>
        /// Variant of the Done check: forced groups need one row, and other groups compare count
        /// &lt; MinSele, so MinSele 2 is met by a single row. The break ends the loop after the
        /// first group, so only the first group row is checked.
        /// </summary>
        private bool IsValidForDone()
        {
            bool valid = true;
            string multisel = "";
            string minselevalue = "0";
            string maxselevalue = "0";
            string forcesele = "";

            DataTable allGdt = null;
            if (PID != null)
            {
                allGdt = GetgroupsBaseOnPID();

            }
            else
            {
                allGdt = Getgroups();
            }
            for (int j = 0; j < allGdt.Rows.Count; j++)
            {
                string graname = Convert.ToString(allGdt.Rows[j][0]);
                DataTable dt = Getgristrictionbaseongname(graname);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    forcesele = (dr["ForceSele"]).ToString();
                    multisel = (dr["MultiSele"]).ToString();
                    minselevalue = (dr["MinSele"]).ToString();
                    maxselevalue = (dr["MaxSele"]).ToString();
                }

                int count = 1;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {

                    string gpname = Convert.ToString(row.Cells["gname"].Value);
                    if (gpname == graname)
                    {
                        count = count + 1;
                    }

                }
                if (forcesele == "Yes")
                {
                    if (count <= 1)
                    {
                        valid = false;

                        MexgBox f1 = new MexgBox();

                        f1.MessageTxt = "'" + graname + "' Please Select Minimum 1 item";
                        f1.MsgType = "Warn";
                        f1.ShowDialog();

                    }
                }
                else
                {
                    if (count < Convert.ToInt16(minselevalue))
                    {
                        valid = false;
                        MexgBox f1 = new MexgBox();

                        f1.MessageTxt = "'" + graname + "' You Must Select Minimum '" + minselevalue + "'Items";
                        f1.MsgType = "Warn";
                        f1.ShowDialog();

                    }
                }

                break;
            }
            return valid;
        }

        /// <summary>
        /// Delete button handler: column 8 is the button column added by CreateGridBtn, and cell 0
        /// holds the hidden Sr. After the delete the grid is rebuilt in the usual order.
        /// Exceptions, such as a header click with RowIndex -1, are swallowed.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 8)
                {
                    Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                    DeleteSale();
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                    CreateGridBtn("Delete", "X");
                    Hidecells();
                }
            }
            catch
            { }


        }
        /// <summary>
        /// Hides the Sr in column 0 and columns 5 to 7. Hidden cells still hold values, which is
        /// how the click handlers read the Sr from cell 0 and the product id from cell 7; the grid
        /// needs at least eight columns.
        /// </summary>
        private void Hidecells()
        {
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[5].Visible = false;
            dataGridView1.Columns[6].Visible = false;
            dataGridView1.Columns[7].Visible = false;
        }
        /// <summary>
        /// Deletes one sold row by Sr; an empty Sr shows a warning instead. After a delete,
        /// Getsaleditemsr still holds the removed Sr.
        /// </summary>
        private void DeleteSale()
        {
            if (Getsaleditemsr != string.Empty)
            {


                using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
                {
                    Conn.Open();
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM [dbo].[Sold_Items_Details] WHERE Sr =@Sr ", Conn))
                    {
                        cmd.Parameters.AddWithValue("@Sr", Getsaleditemsr ?? string.Empty);
                        cmd.ExecuteNonQuery();

                    }

                }
            }
            else
            {
                MexgBox f1 = new MexgBox();

                f1.MessageTxt = "There is no item selected for Delete";
                f1.MsgType = "Warn";
                f1.ShowDialog();

            }
        }

        /// <summary>
        /// Any cell click selects the row for the quantity buttons and copies its quantity into
        /// QtytextBox. When that changes the text, QtytextBox_TextChanged fires at once, re-checks
        /// stock and rewrites the row, so clicking a row can save it. Column 1 opens the remarks
        /// editor in laundry mode; column 4 opens the price dialog for employees allowed to change
        /// prices.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                QtytextBox.Text = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[3].Value);

                if (e.ColumnIndex == 1)
                {
                    // Reads the row's current remarks by Sr, shows them, and writes back whatever
                    // the dialog leaves in Throughremarks, even when nothing was changed.
                    if (SystemSettings.businesstype == "Laundary")
                    {
                        string getProremarks = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                        string remarks = DbAccess.ReturnStringoneparameter("USP_Select_Proremarks", getProremarks, "@Sr");
                        melneDex.Group.Customer_Remarks add = new melneDex.Group.Customer_Remarks();
                        add.Remarks = remarks;
                        add.ShowDialog();
                        Updateproremarks(add.Throughremarks, getProremarks);
                        dataGridView1.Columns.Clear();
                        dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                        CreateGridBtn("Delete", "X");
                        AddItemwithsalepricetextBox.Clear();
                        Hidecells();
                    }
                }

                if (e.ColumnIndex == 4)
                {
                    if (RetailShop_POS.GernalClasses.Employee_Roles.changePriceonPOS == "Yes")
                    {
                        string proname = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
                        string price = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[4].Value);
                        string pid = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[7].Value);
                        melneDex.Group.PriceUpdate_Module sq = new melneDex.Group.PriceUpdate_Module();
                        sq.ProName = proname;
                        sq.Price = price;
                        sq.PID = pid;
                        sq.ShowDialog();
                        if (!sq.isclose)
                        {
                            // A temporary price replaces the row. The row is deleted, TemPrice
                            // goes into the hidden override box, and a new Button whose Name is
                            // the product id is passed through the normal save path. The row is
                            // re-added with quantity 1 at the new price, under the currently
                            // active group. SaveCompleteSoldProDetails already rebinds the grid,
                            // and it is then rebuilt once more.
                            if (sq.istemporary)
                            {

                                DeleteSale();
                                AddItemwithsalepricetextBox.Text = sq.TemPrice;
                                Button pro = new Button();
                                pro.Name = pid;
                                SaveCompleteSoldProDetails(pro);
                                dataGridView1.Columns.Clear();
                                dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                                CreateGridBtn("Delete", "X");
                                AddItemwithsalepricetextBox.Clear();
                                Hidecells();
                            }
                        }
                    }


                }
            }
            catch { }



        }

        private void Updateproremarks(string throughremarks, string sr)
        {
            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_update_proremarks", Conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sr", sr);
                    cmd.Parameters.AddWithValue("@proRemarks", throughremarks);
                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// Close button: removes this bill's rows that match lastSaledSr through
        /// USP_Delete_SoldItems, then closes. FirstSr is left as it is here, whereas Done resets
        /// it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            DeleteSaleditemBaseonGroupnName();

            this.Close();
        }
        private void DeleteSaleditemBaseonGroupnName()
        {
            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Delete_SoldItems", Conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sr", lastSaledSr);
                    cmd.Parameters.AddWithValue("@Bilno", BillNotextBox.Text);

                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// Moves the group panel up by 30 times its SmallChange; the down handler and the two
        /// product-panel handlers below use the same step.
        /// </summary>
        private void upsecrolcategorybutto_Click(object sender, EventArgs e)
        {
            int i = GroupNamedflowLayoutPanel.VerticalScroll.Value - GroupNamedflowLayoutPanel.VerticalScroll.SmallChange * 30;
            GroupNamedflowLayoutPanel.AutoScrollPosition = new Point(0, i);

        }

        private void button1_Click(object sender, EventArgs e)
        {
            int i = ProductsNameflowLayoutPanel.VerticalScroll.Value - ProductsNameflowLayoutPanel.VerticalScroll.SmallChange * 30;
            ProductsNameflowLayoutPanel.AutoScrollPosition = new Point(0, i);
        }

        private void dowscrolcategortbutton_Click(object sender, EventArgs e)
        {
            int i = GroupNamedflowLayoutPanel.VerticalScroll.Value + GroupNamedflowLayoutPanel.VerticalScroll.SmallChange * 30;
            GroupNamedflowLayoutPanel.AutoScrollPosition = new Point(0, i);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            int i = ProductsNameflowLayoutPanel.VerticalScroll.Value + ProductsNameflowLayoutPanel.VerticalScroll.SmallChange * 30;
            ProductsNameflowLayoutPanel.AutoScrollPosition = new Point(0, i);
        }

        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Adds one to the quantity once a row is selected. Each write to QtytextBox fires
        /// QtytextBox_TextChanged, so in the empty-box branch "0" is saved first and then "1".
        /// </summary>
        private void addqtybutton_Click(object sender, EventArgs e)
        {
            if (Getsaleditemsr != null)
            {

                if (QtytextBox.Text == "")
                {
                    QtytextBox.Text = "0";
                    double Qty = Convert.ToDouble(QtytextBox.Text);
                    double Qty1 = Qty + 1;
                    QtytextBox.Text = Qty1.ToString();
                }
                else
                {
                    double Qty = Convert.ToDouble(QtytextBox.Text);
                    double Qty1 = Qty + 1;
                    QtytextBox.Text = Qty1.ToString();
                }
            }
        }

        /// <summary>
        /// Steps the quantity down, stopping when the text is exactly "1"; the resulting change is
        /// saved by QtytextBox_TextChanged.
        /// </summary>
        private void Subqtybutton_Click(object sender, EventArgs e)
        {
            if (QtytextBox.Text != "1" && QtytextBox.Text != string.Empty)
            {
                double Qty = Convert.ToDouble(QtytextBox.Text);
                double Qty1 = Qty - 1;
                QtytextBox.Text = Qty1.ToString();
            }
        }

        /// <summary>
        /// Once a row is selected, each text change is a save, so typing 12 saves 1 and then 12. An
        /// empty box saves nothing, and the availability check runs before the update.
        /// </summary>
        private void QtytextBox_TextChanged(object sender, EventArgs e)
        {
            if (Getsaleditemsr != null)
            {
                if (QtytextBox.Text != string.Empty)
                {

                    if (saledqtyavail(Getsaleditemsr))
                    {

                        updateqtyQty();
                        dataGridView1.Columns.Clear();
                        dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                        CreateGridBtn("Delete", "X");
                        AddItemwithsalepricetextBox.Clear();
                        Hidecells();
                    }

                }
            }

        }

        /// <summary>
        /// Recomputes the selected row for the quantity in QtytextBox. Today's active offers for
        /// the product can replace the unit rate: an offer whose column 2 reads "3-5" applies its
        /// column 1 price when the quantity is 3 to 5 inclusive, and a later match overrides an
        /// earlier one. Example: rate 4, purchase 2.5, quantity 3, VAT 20% Exclude gives amount 12,
        /// profit 4.5, VAT 0.8 per unit so 2.4, total 14.4. A product named "Mis Vat" is always
        /// totalled as exclusive.
        /// </summary>
        private void updateqtyQty()
        {
            if (Getsaleditemsr != string.Empty)
            {
                DataTable dtsale = getsaleditembaseonsr(Getsaleditemsr);
                DataRow drsale = dtsale.Rows[0];
                string proid = drsale["PID"].ToString();
                double purchaseprice = Convert.ToDouble(drsale["Purchaseprice"].ToString());
                double saleRate = Convert.ToDouble(drsale["Rate"].ToString());

                DataTable aodtpro = DbAccess.withondatonestringeperameter("USP_Select_active_offers_baseon_PID", DateTime.Now.Date, proid, "@TodayDate", "@PID");

                for (int x = 0; x < aodtpro.Rows.Count; x++)
                {
                    string PDescription = Convert.ToString(aodtpro.Rows[x][2]);
                    string TotalAmount = Convert.ToString(aodtpro.Rows[x][1]);
                    if (PDescription.Contains("-"))
                    {
                        string Fqty = PDescription.Split('-')[0];
                        string Lqty = PDescription.Split('-')[1];
                        if (Convert.ToDouble(QtytextBox.Text) >= Convert.ToDouble(Fqty) && (Convert.ToDouble(QtytextBox.Text) <= Convert.ToDouble(Lqty)))
                        {
                            saleRate = Convert.ToDouble(TotalAmount);
                        }
                    }


                }

                DataTable dtpro = Getprodetailsforssale(proid);
                DataRow drpro = dtpro.Rows[0];
                double Vatpercentage = Convert.ToDouble(drpro["Vatpercentage"].ToString());
                string VatState = drpro["VatState"].ToString();


                double EntryQty = Convert.ToDouble(QtytextBox.Text);

                double NewAmount = saleRate * EntryQty;
                double Purchaseandsubstrct = purchaseprice * EntryQty;


                double Newprofit = NewAmount - Purchaseandsubstrct;
                double vat = 0;
                vat = Convert.ToDouble((Convert.ToDouble(Vatpercentage) / 100) * saleRate);
                double vat1 = vat * EntryQty;
                double finalvat = 0;
                if (VatState == "Exclude")
                {
                    finalvat = NewAmount + vat1;
                }
                if (VatState == "Include")
                {
                    finalvat = NewAmount;
                }

                if (drpro["Name"].ToString() == "Mis Vat")
                {
                    finalvat = NewAmount + vat1;
                }

                updateinSaleItem(Getsaleditemsr, EntryQty, NewAmount, Newprofit, vat1, finalvat);
            }
        }
        private void updateinSaleItem(string getsaleditemsr, double qty, double saleAmount, double profit, double vat, double amountwithvt)
        {
            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Update_Sold_Items_Details", Conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sr", Getsaleditemsr);
                    cmd.Parameters.AddWithValue("@Qty", qty);
                    cmd.Parameters.AddWithValue("@Amount", saleAmount);
                    cmd.Parameters.AddWithValue("@Profit", profit);
                    cmd.Parameters.AddWithValue("@Vatamount", vat);
                    cmd.Parameters.AddWithValue("@totalamountwithvat", amountwithvt);
                    cmd.ExecuteNonQuery();
                }
            }


        }

        /// <summary>
        /// Loads the sold row by Sr, filling the table while the connection is still open;
        /// updateqtyQty reads Rows[0], so the Sr must exist.
        /// </summary>
        private DataTable getsaleditembaseonsr(string getsaleditemsr)
        {
            DataTable dt = new DataTable();
            using (SqlConnection Conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                Conn.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_saled_Items_BaseonSr_Update", Conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sr", getsaleditemsr);
                    SqlDataReader dr = cmd.ExecuteReader();
                    dt.Load(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Caps the quantity at AvailQty. When it is exceeded, the warning shows and the text is
        /// reset to AvailQty. That reset fires QtytextBox_TextChanged again, which passes this
        /// check and saves the capped quantity, and the outer call then returns false so it does
        /// not save a second time. Example: AvailQty 4 and entry 6 end with a saved quantity of 4.
        /// With no availability row there is no limit.
        /// </summary>
        private bool saledqtyavail(string getsaleditemsr)
        {
            bool notordered = true;
            DataTable dt = DbAccess.Oneperameter("USP_Select_Availqty_for_increasingqty", getsaleditemsr, "@Psr");
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                string qty = dr["AvailQty"].ToString();
                if (Convert.ToDouble(QtytextBox.Text) > Convert.ToDouble(qty))
                {
                    MexgBox f1 = new MexgBox();
                    f1.MessageTxt = "No More Quantity available. Quantity" + qty + " Available";
                    f1.MsgType = "Warn";
                    f1.ShowDialog();
                    notordered = false;
                    QtytextBox.Text = qty;
                }
            }
            return notordered;

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Subqtybutton = new System.Windows.Forms.Button();
            this.addqtybutton = new System.Windows.Forms.Button();
            this.QtytextBox = new System.Windows.Forms.TextBox();
            this.BillNotextBox = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.AddItemwithsalepricetextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FormNamelabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel10 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.Donebutton = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ProductsNameflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.GroupNamedflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.upsecrolcategorybutto = new System.Windows.Forms.Button();
            this.dowscrolcategortbutton = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel10.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(194)))), ((int)(((byte)(6)))));
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 441);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1036, 22);
            this.panel2.TabIndex = 60;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(699, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Copyrights Sample Vendor";
            this.label1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(194)))), ((int)(((byte)(6)))));
            this.panel1.Controls.Add(this.Subqtybutton);
            this.panel1.Controls.Add(this.addqtybutton);
            this.panel1.Controls.Add(this.QtytextBox);
            this.panel1.Controls.Add(this.BillNotextBox);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.AddItemwithsalepricetextBox);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.FormNamelabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1036, 37);
            this.panel1.TabIndex = 59;
            // 
            // Subqtybutton
            // 
            this.Subqtybutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.Subqtybutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Subqtybutton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Subqtybutton.ForeColor = System.Drawing.Color.White;
            this.Subqtybutton.Location = new System.Drawing.Point(761, 0);
            this.Subqtybutton.Name = "Subqtybutton";
            this.Subqtybutton.Size = new System.Drawing.Size(54, 36);
            this.Subqtybutton.TabIndex = 28;
            this.Subqtybutton.Text = "-";
            this.Subqtybutton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Subqtybutton.UseVisualStyleBackColor = false;
            this.Subqtybutton.Click += new System.EventHandler(this.Subqtybutton_Click);
            // 
            // addqtybutton
            // 
            this.addqtybutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.addqtybutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addqtybutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.addqtybutton.ForeColor = System.Drawing.Color.White;
            this.addqtybutton.Image = global::melneDex.Properties.Resources.Plus_24px_1;
            this.addqtybutton.Location = new System.Drawing.Point(815, 0);
            this.addqtybutton.Name = "addqtybutton";
            this.addqtybutton.Size = new System.Drawing.Size(65, 36);
            this.addqtybutton.TabIndex = 27;
            this.addqtybutton.UseVisualStyleBackColor = false;
            this.addqtybutton.Click += new System.EventHandler(this.addqtybutton_Click);
            // 
            // QtytextBox
            // 
            this.QtytextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QtytextBox.Location = new System.Drawing.Point(702, 5);
            this.QtytextBox.Name = "QtytextBox";
            this.QtytextBox.Size = new System.Drawing.Size(49, 26);
            this.QtytextBox.TabIndex = 26;
            this.QtytextBox.TextChanged += new System.EventHandler(this.QtytextBox_TextChanged);
            // 
            // BillNotextBox
            // 
            this.BillNotextBox.Location = new System.Drawing.Point(819, 8);
            this.BillNotextBox.Name = "BillNotextBox";
            this.BillNotextBox.Size = new System.Drawing.Size(41, 20);
            this.BillNotextBox.TabIndex = 9;
            this.BillNotextBox.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(272, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(282, 21);
            this.label27.TabIndex = 7;
            this.label27.Text = "Call or Whatsapp: +00 0000 0000 00";
            this.label27.Visible = false;
            // 
            // AddItemwithsalepricetextBox
            // 
            this.AddItemwithsalepricetextBox.Location = new System.Drawing.Point(809, 16);
            this.AddItemwithsalepricetextBox.Name = "AddItemwithsalepricetextBox";
            this.AddItemwithsalepricetextBox.Size = new System.Drawing.Size(51, 20);
            this.AddItemwithsalepricetextBox.TabIndex = 8;
            this.AddItemwithsalepricetextBox.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("Century Gothic", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(270, 36);
            this.label3.TabIndex = 6;
            this.label3.Text = "SAMPLEVENDOR.EXAMPLE";
            this.label3.Visible = false;
            // 
            // FormNamelabel
            // 
            this.FormNamelabel.AutoSize = true;
            this.FormNamelabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.FormNamelabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormNamelabel.ForeColor = System.Drawing.Color.Red;
            this.FormNamelabel.Location = new System.Drawing.Point(938, 0);
            this.FormNamelabel.Name = "FormNamelabel";
            this.FormNamelabel.Size = new System.Drawing.Size(98, 32);
            this.FormNamelabel.TabIndex = 5;
            this.FormNamelabel.Text = "Offers";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dataGridView1);
            this.panel4.Controls.Add(this.panel10);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 37);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(508, 404);
            this.panel4.TabIndex = 62;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(498, 304);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.button3);
            this.panel10.Controls.Add(this.Donebutton);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(0, 304);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(498, 100);
            this.panel10.TabIndex = 5;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Red;
            this.button3.Dock = System.Windows.Forms.DockStyle.Left;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("Verdana", 48F);
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(0, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(235, 100);
            this.button3.TabIndex = 8;
            this.button3.Text = "Close";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Donebutton
            // 
            this.Donebutton.BackColor = System.Drawing.Color.Green;
            this.Donebutton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Donebutton.Font = new System.Drawing.Font("Verdana", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Donebutton.ForeColor = System.Drawing.Color.White;
            this.Donebutton.Location = new System.Drawing.Point(241, 0);
            this.Donebutton.Name = "Donebutton";
            this.Donebutton.Size = new System.Drawing.Size(257, 100);
            this.Donebutton.TabIndex = 7;
            this.Donebutton.Text = "Done";
            this.Donebutton.UseVisualStyleBackColor = false;
            this.Donebutton.Click += new System.EventHandler(this.Donebutton_Click_1);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(194)))), ((int)(((byte)(6)))));
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(498, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 404);
            this.panel6.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ProductsNameflowLayoutPanel);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(508, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(528, 404);
            this.panel3.TabIndex = 63;
            // 
            // ProductsNameflowLayoutPanel
            // 
            this.ProductsNameflowLayoutPanel.AutoScroll = true;
            this.ProductsNameflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductsNameflowLayoutPanel.Location = new System.Drawing.Point(0, 188);
            this.ProductsNameflowLayoutPanel.Name = "ProductsNameflowLayoutPanel";
            this.ProductsNameflowLayoutPanel.Size = new System.Drawing.Size(445, 216);
            this.ProductsNameflowLayoutPanel.TabIndex = 14;
            this.ProductsNameflowLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel2_Paint);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.button1);
            this.panel9.Controls.Add(this.button2);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(445, 188);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(83, 216);
            this.panel9.TabIndex = 13;
            this.panel9.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 95);
            this.button1.TabIndex = 31;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.button2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Image = global::melneDex.Properties.Resources.Down_52px;
            this.button2.Location = new System.Drawing.Point(0, 116);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(83, 100);
            this.button2.TabIndex = 32;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(194)))), ((int)(((byte)(6)))));
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 178);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(528, 10);
            this.panel7.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.GroupNamedflowLayoutPanel);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(528, 178);
            this.panel5.TabIndex = 10;
            // 
            // GroupNamedflowLayoutPanel
            // 
            this.GroupNamedflowLayoutPanel.AutoScroll = true;
            this.GroupNamedflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupNamedflowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.GroupNamedflowLayoutPanel.Name = "GroupNamedflowLayoutPanel";
            this.GroupNamedflowLayoutPanel.Size = new System.Drawing.Size(445, 178);
            this.GroupNamedflowLayoutPanel.TabIndex = 11;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.upsecrolcategorybutto);
            this.panel8.Controls.Add(this.dowscrolcategortbutton);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(445, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(83, 178);
            this.panel8.TabIndex = 10;
            this.panel8.Visible = false;
            // 
            // upsecrolcategorybutto
            // 
            this.upsecrolcategorybutto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.upsecrolcategorybutto.Dock = System.Windows.Forms.DockStyle.Top;
            this.upsecrolcategorybutto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.upsecrolcategorybutto.ForeColor = System.Drawing.Color.White;
            this.upsecrolcategorybutto.Image = global::melneDex.Properties.Resources.Up_52px_1;
            this.upsecrolcategorybutto.Location = new System.Drawing.Point(0, 0);
            this.upsecrolcategorybutto.Name = "upsecrolcategorybutto";
            this.upsecrolcategorybutto.Size = new System.Drawing.Size(83, 72);
            this.upsecrolcategorybutto.TabIndex = 31;
            this.upsecrolcategorybutto.UseVisualStyleBackColor = false;
            this.upsecrolcategorybutto.Click += new System.EventHandler(this.upsecrolcategorybutto_Click);
            // 
            // dowscrolcategortbutton
            // 
            this.dowscrolcategortbutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.dowscrolcategortbutton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dowscrolcategortbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.dowscrolcategortbutton.ForeColor = System.Drawing.Color.White;
            this.dowscrolcategortbutton.Image = global::melneDex.Properties.Resources.Down_52px;
            this.dowscrolcategortbutton.Location = new System.Drawing.Point(0, 102);
            this.dowscrolcategortbutton.Name = "dowscrolcategortbutton";
            this.dowscrolcategortbutton.Size = new System.Drawing.Size(83, 76);
            this.dowscrolcategortbutton.TabIndex = 32;
            this.dowscrolcategortbutton.UseVisualStyleBackColor = false;
            this.dowscrolcategortbutton.Click += new System.EventHandler(this.dowscrolcategortbutton_Click);
            // 
            // Offers_inSale_Form_Popup_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 463);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Offers_inSale_Form_Popup_Form";
            this.Text = "Offers_inSale_Form_Popup_Form";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Offers_inSale_Form_Popup_Form_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel2;
        private Label label1;
        private Panel panel1;
        private Label label27;
        private Label label3;
        private Label FormNamelabel;
        private Panel panel4;
        private Panel panel3;
        private Panel panel9;
        private Panel panel8;
        private Button upsecrolcategorybutto;
        private Button dowscrolcategortbutton;
        private FlowLayoutPanel ProductsNameflowLayoutPanel;
        private Panel panel10;
        private DataGridView dataGridView1;
        /// <summary>
        /// Public hidden box for a one-off sale price. While it holds text, the next save uses that
        /// price instead of the stored one, and most grid rebuilds clear it.
        /// </summary>
        public System.Windows.Forms.TextBox AddItemwithsalepricetextBox;
        private Button Donebutton;
        private TextBox BillNotextBox;
        private Button button3;
        private Button Subqtybutton;
        private Button addqtybutton;
        /// <summary>
        /// Shows the selected row's quantity; changes to it are written to the database through
        /// QtytextBox_TextChanged.
        /// </summary>
        private TextBox QtytextBox;
        private Panel panel5;
        private FlowLayoutPanel GroupNamedflowLayoutPanel;
        private Panel panel6;
        private Panel panel7;
        private Button button1;
        private Button button2;
    }
}
