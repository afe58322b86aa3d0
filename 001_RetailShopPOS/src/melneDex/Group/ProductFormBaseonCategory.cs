/*
 * Builds a touch-screen product picker for one bill. Products of a category, or of a category plus
 * subcategory, become buttons in a paged flow panel, and pressing one writes a sold-item row for
 * the bill number held in BillNotextBox. After each write the bill's sold items are reloaded into
 * the grid, the optional customer display is refilled from that grid, and Delete and BCode button
 * columns are appended, so the column indexes the click handlers test depend on that rebuild
 * order. Selecting a grid row stores its Sr in Getsaleditemsr, and the quantity box, keypad, +/-
 * buttons, price change and delete all act on that value. An optional serial scale feeds
 * WeighttextBox, whose value becomes the quantity for scale products.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Zen.Barcode;
using System.IO;
using RetailShop_POS.GernalClasses;
using InvenToryComputer.Moodels;
using System.Drawing.Printing;
using WeightScale;
using System.IO.Ports;

namespace melneDex.Group
{
    public partial class ProductFormBaseonCategory : Form
    {
        /// <summary>
        /// Customer-facing display, which may be null. Every use goes through ?. so the picker also
        /// works without one.
        /// </summary>
        private CustomerDisplay cs;
        /// <summary>
        /// Serial scale link. Only createscaleconnection assigns it, so it stays null unless the
        /// scale setting is "Yes"; the members that use it check that same setting first.
        /// </summary>
        private WeightScale.ScaleConnection weightLib;
        /// <summary>
        /// Product id taken from grid column 7 on the last row click. The Info button does nothing
        /// while it is null or empty.
        /// </summary>
        private string producstidforProducstinfo;
        /// <summary>
        /// Fixed sale price passed in by the caller. Load copies it into
        /// AddItemwithsalepricetextBox; a nonempty value there replaces the stored sale price and
        /// makes the form close after one item.
        /// </summary>
        public string Itemwithsaleprice { get; set; }    
        public string Catname { get; set; }
        public string SubCat { get; set; }
        public string BilNo { get; set; }
        /// <summary>
        /// Chooses the product query: true lists by category alone, false by Catname and SubCat
        /// together. The choice also changes which column holds the amount shown on each button.
        /// </summary>
        public bool iscategory { get; set;}
        /// <summary>
        /// Product rows for the current category, kept so Next can continue from where the first
        /// page stopped.
        /// </summary>
        private DataTable ProductDT = null;
        /// <summary>
        /// Count of product rows already walked through, whether or not a button was made for them.
        /// Next uses it as its resume index, and Back resets it to zero.
        /// </summary>
        int noofrows = 0;
        int Endofrows = 0;
        /// <summary>
        /// Set once a category-only query has run. It makes the label code read the amount from
        /// column 2 instead of column 9.
        /// </summary>
        bool iscate = false;
        public ProductFormBaseonCategory(CustomerDisplay cs)
        {
            InitializeComponent();
            this.cs = cs;
        }


       

        private void button2_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Settings are applied before products are listed. The label size must be in place before
        /// any barcode is printed, because PrintPage scales the image from the picture box size.
        /// </summary>
        private void ProductFormBaseonCategory_Load(object sender, EventArgs e)
        {
            label3.Text = SystemSettings.SoftwareCompanyName;
            label1.Text = SystemSettings.SoftwareCompanyFooter;
            // A null value or "No" keeps the designer size. The value has the form "first-second":
            // the first part sets Height and the second Width, so "60-200" gives Height 60 and
            // Width 200. Convert.ToInt16 throws on a non-numeric part.
            if(SystemSettings.labelhightandwidth != null && SystemSettings.labelhightandwidth != "No")
            {
                if(SystemSettings.labelhightandwidth.Contains("-"))
                {
                    string W = SystemSettings.labelhightandwidth.Split('-')[0];
                    string H = SystemSettings.labelhightandwidth.Split('-')[1];
                    BarcodeproductspictureBox.Height = Convert.ToInt16(W);
                    BarcodeproductspictureBox.Width = Convert.ToInt16(H);
                }
            }
            
            // Buttons are built only when the caller set a category. The bill number and fixed
            // price are copied into their hidden boxes first, because the save path reads them
            // from the text boxes, not from the properties. Back starts hidden because page one is
            // showing.
            if (Catname != string.Empty)
            {
                BillNotextBox.Text = BilNo;
                AddItemwithsalepricetextBox.Text = Itemwithsaleprice;
                MakeproductbuttonbaseonCat(Catname);
                Backbutton.Visible = false;
            }
            // With a scale, the port is opened on load and the Refresh Weight button, hidden in
            // the designer, is shown so the connection can be rebuilt.
            if(SystemSettings.isusescale=="Yes")
            {
                createscaleconnection();
                refreshweightbutton.Visible = true;
            }
        }

        /// <summary>
        /// Opens the scale on the configured COM port at 9600 baud, even parity, 7 data bits and
        /// one stop bit, then subscribes weightEvent so each reading lands in WeighttextBox. If
        /// Init throws, the full exception text is shown. The subscription follows Init inside the
        /// same try, so it is then skipped.
        /// </summary>
        private void createscaleconnection()
        {
            if (SystemSettings.isusescale == "Yes")
            {
                weightLib = new WeightScale.ScaleConnection();
                try
                {
                    weightLib.Init(SystemSettings.Comport, 9600, System.IO.Ports.Parity.Even, 7, System.IO.Ports.StopBits.One);
                    weightLib.WeightAlert += new ScaleConnection.WeightEventHandler(weightEvent);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());

                }
            }
        }

        /// <summary>
        /// Writes the reading string exactly as received. The save paths later parse it, so
        /// whatever text the scale reports becomes the quantity for scale products.
        /// </summary>
        private void weightEvent(string weight)
        {
            WeighttextBox.Text = weight;
        }

        /// <summary>
        /// Builds the first page of product buttons, walking the rows in order. noofrows counts
        /// every row visited, and the loop stops once it equals the page-size setting. With a page
        /// size of 20 and 45 rows, 20 rows are used and noofrows is left at 20 for Next. Rows with
        /// an empty id are counted but get no button.
        /// </summary>
        void MakeproductbuttonbaseonCat(string cat)
        {
            // Old buttons are removed first, so Back can call this again to redraw page one.
            flowLayoutPanel1.Controls.Clear();
            if (iscategory)
            {
                ProductDT = GetProductDetailsbaseoncategory(cat);
                iscate = true;
            }
            else
            {
                ProductDT = Getprobaseoncateandsubcate();
            }
            if (ProductDT.Rows.Count > 0)
            {
                for (int i = 0; i < ProductDT.Rows.Count; i++)
                {
                    noofrows += 1;
                    // Both queries are read by position: 0 id, 1 name, 3 back colour, 5 fore
                    // colour, 6 brand. The amount column, read into Barcode, differs by query.
                    string PID = Convert.ToString(ProductDT.Rows[i][0]);
                    string pname = Convert.ToString(ProductDT.Rows[i][1]);
                    string bcolor = Convert.ToString(ProductDT.Rows[i][3]);
                    string forcolor = Convert.ToString(ProductDT.Rows[i][5]);
                    Probrand = Convert.ToString(ProductDT.Rows[i][6]);
                    string Barcode;
                    // Category-only results carry the amount in column 2;
                    // category-plus-subcategory results carry it in column 9.
                    if (iscate)
                    {
                        Barcode = Convert.ToString(ProductDT.Rows[i][2]);
                    }
                    else
                    {
                        Barcode = Convert.ToString(ProductDT.Rows[i][9]);
                    }

                    if (PID != string.Empty)
                    {
                        Button pro = new Button();
                        pro.Name = PID;
                        #region Forecolor
                        // The fore colour is applied by name through Color.FromName. Null or empty
                        // keeps the default.
                        string forcol = forcolor;
                        if (forcol != null)
                        {
                            if (forcol != string.Empty)
                            {
                                Color cc = Color.FromName(forcol);
                                pro.ForeColor = cc;
                            }
                        }
                        #endregion

                        #region back color
                        string bc = bcolor;

                        // Empty text and the placeholders "Color" and "Color Name" mean no back
                        // colour was chosen, so the button keeps its default.
                        if (bc != "Color")
                        {
                            if (bc != string.Empty)
                            {
                                if (bc != "Color Name")
                                {
                                    Color ccc = Color.FromName(bc);
                                    pro.BackColor = ccc;
                                }
                            }
                        }
                        #endregion
                        double SAmount = Convert.ToDouble(Barcode);
                        string am = SAmount + ShoopinfoForReportscls.crancysign;
                        #region proCode

                        // A nonzero amount is shown after the name. Name "Tea" with amount "2.5"
                        // gives "Tea (2.5" + currency sign + ")", and an amount of zero shows the
                        // name alone. stylsofProduct later splits on "(" to get the name back.
                        if (SAmount != 0)
                        {
                            pro.Text = pname + " (" + Barcode + ShoopinfoForReportscls.crancysign + ")";
                        }
                        else
                        {
                            pro.Text = pname;
                        }
                        #endregion
                        // Styling must come after the text is set, because the image lookup is
                        // keyed by that text.
                        stylsofProduct(pro);
                        pro.Click += new EventHandler(Priductbaseoncat_Click);
                        flowLayoutPanel1.Controls.Add(pro);
                    }

                    // Stops at exactly one page. An equality test is enough here because noofrows
                    // starts at zero for page one.
                    if (noofrows == Convert.ToInt16(ShoopinfoForReportscls.NoofproductLoadinSaleform))
                    {
                        break;
                    }
                }

            }
            // Next is hidden when all rows fit on one page, for example 20 rows with a page size
            // of 20. Otherwise Next keeps its current visibility.
            if (Convert.ToInt16(ProductDT.Rows.Count) <= Convert.ToDouble(ShoopinfoForReportscls.NoofproductLoadinSaleform))
            {
                Nextbutton.Visible = false;
            }
        }

        private DataTable Getprobaseoncateandsubcate()
        {
            return DbAccess.Withtwoparamtere("USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat_subcat", "@subCatname", "@CatName", SubCat, Catname);
        }

        /// <summary>
        /// Looks up a product image by product name, not by id.
        /// </summary>
        private DataTable GetImageofprobutton(string name)
        {
            return DbAccess.Oneperameter("USP_Select_product_Image", name, "@Name");
        }


        /// <summary>
        /// Sizes and styles one product button and attaches an image when the name lookup finds
        /// one. The name is the text before the first "(", so "Tea (2.5…)" looks up "Tea " with its
        /// trailing space. Text without "(", as on the buttons Next builds, is used whole.
        /// </summary>
        void stylsofProduct(Button probt)
        {
            string probtname;
            string btntextstr = probt.Text;
            DataTable ImageDt = null;
            if (btntextstr.Contains("("))
            {
                probtname = btntextstr.Split('(')[0];
                string probtamount = btntextstr.Split('(')[1];

                ImageDt = GetImageofprobutton(probtname);
            }
            else
            {
                ImageDt = GetImageofprobutton(btntextstr);
            }
            // With a row and a nonempty PImage, the bytes are read from the row's first column, so
            // the image query must return the image there. The image goes at the top of the button
            // with the text below it.
            if (ImageDt.Rows.Count > 0)
            {
                DataRow dt = ImageDt.Rows[0];
                if (dt["PImage"].ToString() != string.Empty)
                {
                    byte[] byteImage = (byte[])dt[0];
                    if (byteImage != null)
                    {
                        // The stream stays open because Image.FromStream needs it for as long as
                        // the image is used.
                        MemoryStream mStreamImage = new MemoryStream(byteImage);
                        probt.Image = Image.FromStream(mStreamImage);
                        probt.ImageAlign = ContentAlignment.TopCenter;
                        probt.Font = new Font("Verdana", Convert.ToInt16(SystemSettings.textsize));
                        probt.TextAlign = ContentAlignment.BottomCenter;
                    }
                }
                else
                {
                    probt.Font = new Font("Verdana", Convert.ToInt16(SystemSettings.textsize));
                    probt.TextAlign = ContentAlignment.MiddleCenter;
                }

            }
            // These four lines run for every button and replace the font and alignment set above.
            // The final size, font size and centred text therefore always come from the
            // product-box settings.
            probt.Height = Convert.ToInt16(SystemSettings.Hprobox);
            probt.Width = Convert.ToInt16(SystemSettings.Wprobox);
            probt.Font = new Font("Verdana", Convert.ToInt16(SystemSettings.TSprobox));
            probt.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Category-only query with a fixed "Both" menu-type argument.
        /// </summary>
        private DataTable GetProductDetailsbaseoncategory(string catname)
        {
            return DbAccess.Withtwoparamtere("USP_Search_productDetails_baseon_Cat", "@Catname", "@menutype", catname, "Both");
        }

        /// <summary>
        /// Each press saves one line and hides column 0 again. When the caller fixed a sale price,
        /// the form closes after that single item.
        /// </summary>
        void Priductbaseoncat_Click(object sender, EventArgs e)
        {
            Button pro = sender as Button;
            SaveCompleteSoldProDetails(pro);
            dataGridView1.Columns[0].Visible = false;

            if (AddItemwithsalepricetextBox.Text != string.Empty)
            {
                Close();
            }
        }

        /// <summary>
        /// Save path for one product press: write the line, reload the bill grid, mirror it on the
        /// customer display, append the button columns, then hide the data columns. CreateGridBtn
        /// appends after the bound columns. When the bound table has 17 columns (0–16, the range
        /// hidecellfromform hides), Delete lands at index 17 and BCode at 18, the indexes
        /// dataGridView1_CellContentClick tests.
        /// </summary>
        private void SaveCompleteSoldProDetails(Button pro)
        {
            Saveinventroyandnoninventoryandselectprodetils(pro);
            // The grid is rebuilt from the database after each add, and the customer display, when
            // the caller passed one, is emptied and refilled from it, so both show what was stored.
            dataGridView1.Columns.Clear();
            dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
            cs?.Emptylistview();
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                // Cells are read by column name, so the sold-items query must return Sr, Name, Qty
                // and Amount. A null cell value makes ToString throw.
                string sr = dr.Cells["Sr"].Value.ToString();
                string itemn = dr.Cells["Name"].Value.ToString();
                string qty = dr.Cells["Qty"].Value.ToString();
                string amo = dr.Cells["Amount"].Value.ToString();
                cs?.additems(sr, itemn, qty, amo);
            }
            CreateGridBtn("Delete", "X");
            if (SystemSettings.Possinglebarcodeprint == "Yes")
            {
                CreateGridBtn("BCode", "BCode");
            }
            hidecellfromform();
            // Attaches weightEvent to the scale after each save while the scale is in use.
            // weightLib is created by createscaleconnection under the same setting.
            if (SystemSettings.isusescale == "Yes")
            {
                weightLib.WeightAlert += new ScaleConnection.WeightEventHandler(weightEvent);

            }
        }

        /// <summary>
        /// Full product record by id for the sale, including VAT settings, product type and flags.
        /// </summary>
        DataTable Getprodetailsforssale(string Pname)
        {
            return DbAccess.Oneperameter("USP_Search_ProductsDetailsForDynamicbuttons_baseon_ProID", Pname, "@PID");

        }

        /// <summary>
        /// Reads the product record and routes the press. Inventory items with a size or colour go
        /// to the size/colour dialog, other inventory items are priced from stock, and everything
        /// else goes through SaveNonInventroyPro. The offers dialog opens after a stock-priced or
        /// non-inventory save when the product has an active offer.
        /// </summary>
        private void Saveinventroyandnoninventoryandselectprodetils(Button pro)
        {
            #region
            string proid = pro.Name;
            DataTable Dt = Getprodetailsforssale(pro.Name);
            // Expects at least one row; an unknown id makes Rows[0] throw.
            DataRow dr = Dt.Rows[0];
            string prodesc = dr["PDescription"].ToString();
            double Vatpercentage = Convert.ToDouble(dr["Vatpercentage"].ToString());
            string vatincludexclud = dr["VatState"].ToString();
            string Productype = dr["Ptype"].ToString();
            // These flags must hold text that Convert.ToBoolean accepts. Only Isscaleproduct may
            // be empty, and empty reads as false.
            bool isofferavail = Convert.ToBoolean(dr["Isactiveoffer"].ToString());
            bool Isexpiry = Convert.ToBoolean(dr["Isexpiryproduct"].ToString());
            bool haveSize = Convert.ToBoolean(dr["Issized"].ToString());
            bool haveColor = Convert.ToBoolean(dr["IsColord"].ToString());
            bool isalert = Convert.ToBoolean(dr["UnderAlret"].ToString());
            string NoVat = dr["IsNoVat"].ToString();
            string brandNameofproducts = dr["Brand"].ToString();
            string isscaleproductstr = dr["Isscaleproduct"].ToString();
            bool isscaleproduct = false;
            if (isscaleproductstr != null)
            {
                if (isscaleproductstr != string.Empty)
                {
                    isscaleproduct = Convert.ToBoolean(isscaleproductstr);
                }
            }



            // A "Yes" in IsNoVat overrides the stored percentage, so the VAT computed below is
            // zero.
            if (NoVat == "Yes")
            {
                Vatpercentage = 0;
            }

            // The stock alert is only a modal warning; the sale continues after it closes.
            if (isalert)
            {
                RetailShop_POS.Group.MexgBox msg = new RetailShop_POS.Group.MexgBox();
                msg.MessageTxt = SystemSettings.Alerttext;
                msg.MsgType = "Warn";
                msg.ShowDialog();
            }
            #endregion

            #region save pro


            string weightpro = dr["PerKGweight"].ToString();
            #region Inventory

            if (Productype == "Inventory")
            {
                // The size/colour dialog takes over pricing and saving for this item. Issized is
                // passed as true whenever either a size or a colour is set.
                if (haveSize || haveColor)
                {
                    RetailShop_POS.Group.SizesandcolordforsaleForm SZC = new RetailShop_POS.Group.SizesandcolordforsaleForm();
                    SZC.PID = pro.Name;
                    SZC.BilID = BillNotextBox.Text;
                    SZC.Issized = true;
                    SZC.isexpire = Isexpiry;
                    SZC.Iscolored = haveColor;
                    SZC.Vatpercentage = Convert.ToString(Vatpercentage);
                    SZC.VatState = vatincludexclud;
                    SZC.additemwithsaleamounttextBox.Text = AddItemwithsalepricetextBox.Text;
                    SZC.ShowDialog();
                }
                else
                {
                    DataTable stkdt = getStockdetail(proid);
                    if (stkdt.Rows.Count > 0)
                    {
                        // Stock row layout: 0 stock id, 2 purchase price, 3 sale price, 4
                        // available quantity. availableqty refuses only negative stock, so zero
                        // passes.
                        double availqty = Convert.ToDouble(stkdt.Rows[0][4]);
                        if (availableqty(availqty))
                        {
                            if (stkdt.Rows.Count > 0)
                            {
                                string sID = Convert.ToString(stkdt.Rows[0][0]);
                                double Purchaseprice = Convert.ToDouble(stkdt.Rows[0][2]);

                                double saleprice = 0;
                                // A caller-supplied sale price replaces the stock sale price.
                                if (AddItemwithsalepricetextBox.Text != string.Empty)
                                {
                                    saleprice = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                                }
                                else
                                {
                                    saleprice = Convert.ToDouble(stkdt.Rows[0][3]);
                                }


                                double Qty = 1;
                                // Only scale products read the weight. Empty text or "0" stops
                                // with a warning and saves nothing, and a negative reading falls
                                // back to 1. Otherwise the weight, such as "0.75", becomes the
                                // quantity. Non-numeric text makes Convert.ToDecimal throw.
                                if (SystemSettings.isusescale == "Yes")
                                {
                                    if (isscaleproduct)
                                    {
                                        if(WeighttextBox.Text=="" || WeighttextBox.Text==null)
                                        {
                                            WeighttextBox.Text = "0";
                                        }


                                        if(WeighttextBox.Text=="0")
                                        {
                                            MessageBox.Show("Please check the weight.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }


                                        if (Convert.ToDecimal(WeighttextBox.Text) <= 0)
                                        {
                                            Qty = 1;
                                        }
                                        else
                                        {
                                            Qty = Convert.ToDouble(WeighttextBox.Text);
                                        }
                                    }
                                }
                                else
                                {
                                    Qty = 1;
                                }
                               

                                // Worked example: sale price 10, purchase price 6, quantity 2 and
                                // VAT 5 give amount 20, profit 8 and vat 1. "Exclude" stores 21 as
                                // the total, "Include" stores 20, and any other VatState leaves
                                // the total at 0.
                                double amount = saleprice * Qty;
                                double profit = (saleprice - Purchaseprice) * Qty;

                                double vat = 0;
                               
                                    vat = Convert.ToDouble(Vatpercentage) / 100 * saleprice * Qty;
                                

                                double IncludexcludVat = 0;
                                if (vatincludexclud == "Exclude")
                                {
                                    IncludexcludVat = amount + vat;
                                }
                                if (vatincludexclud == "Include")
                                {
                                    IncludexcludVat = amount;
                                }
                                // Inserts the line against stock row sID; the offers dialog is
                                // shown only after that insert.
                                Saveinventoryinsolditemdetails(sID, proid, Purchaseprice, saleprice, Qty, amount, profit, vat, IncludexcludVat, brandNameofproducts);
                                if (isofferavail)
                                {
                                    RetailShop_POS.Group.Offers_inSale_Form_Popup_Form ss = new RetailShop_POS.Group.Offers_inSale_Form_Popup_Form();
                                    ss.PID = pro.Name;
                                    ss.BilID = BillNotextBox.Text;
                                    ss.ShowDialog();
                                }
                            }
                        }
                    }
                }

            }
            #endregion

            #region NonInventry
            else
            {
                // Non-inventory items take the expiry check and weight-dialog path. The offers
                // dialog here also receives the brand name.
                SaveNonInventroyPro(proid, Vatpercentage, vatincludexclud, Isexpiry, weightpro, pro, brandNameofproducts, isscaleproduct);

                if (isofferavail)
                {
                    RetailShop_POS.Group.Offers_inSale_Form_Popup_Form ss = new RetailShop_POS.Group.Offers_inSale_Form_Popup_Form();
                    ss.PID = pro.Name;
                    ss.BilID = BillNotextBox.Text;
                    ss.probrandname = brandNameofproducts;
                    ss.ShowDialog();
                }
            }

            #endregion
            #endregion
        }

        /// <summary>
        /// Expiry-tracked products are checked first and refused with a warning once expired; all
        /// other products save directly.
        /// </summary>
        private void SaveNonInventroyPro(string proid, double Vatpercentage, string vatincludexclud, bool Isexpiry, string weightpro, Button pro, string brandNameofproducts, bool isscaleproduct)
        {
            if (Isexpiry)
            {
                if (checkproexporNot(proid))
                {
                    RetailShop_POS.Group.MexgBox msg = new RetailShop_POS.Group.MexgBox();
                    msg.MessageTxt = "Product is expired";
                    msg.MsgType = "Warn";
                    msg.ShowDialog();
                }
                else
                {
                    SaveSolditemdetails(proid, Vatpercentage, vatincludexclud, weightpro, pro, brandNameofproducts, isscaleproduct);
                }
            }
            else
            {
                SaveSolditemdetails(proid, Vatpercentage, vatincludexclud, weightpro, pro, brandNameofproducts, isscaleproduct);
            }

        }

        private bool checkproexporNot(string proid)
        {
            
            bool isex = GetproexpDate(proid);
            return isex;
        }

        /// <summary>
        /// Reads the non-inventory expiry date with one scalar call. A date at or before the
        /// current moment counts as expired, so a date stored at midnight today is already expired
        /// later in the day. The cast needs a date, so no row or a NULL value makes it throw.
        /// </summary>
        private bool GetproexpDate(string proid)
        {
            bool isex = false;
            DateTime ExpDate;
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_Non_Inventory_ProexpDate", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProId", proid);
                    ExpDate = (DateTime)cmd.ExecuteScalar();
                }

            }

            if (ExpDate <= DateTime.Now)
            {
                isex = true;
            }
            else
            {
                isex = false;
            }
            return isex;
        }

        private void SaveSolditemdetails(string proid, double Vatpercentage, string vatincludexclud, string weightpro, Button pro, string brandNameofproducts, bool isscaleproduct)
        {


            DataTable dt = GetSaleandPurchasepriceofnoninventory(proid);
            if (dt.Rows.Count > 0)
            {
                double purchaseprice = Convert.ToDouble(dt.Rows[0][0]);
                string Snumber = Convert.ToString(dt.Rows[0][2]);

                double saleprice = 0;
                if (AddItemwithsalepricetextBox.Text != string.Empty)
                {
                    saleprice = Convert.ToDouble(AddItemwithsalepricetextBox.Text);
                }
                else
                {
                    saleprice = Convert.ToDouble(dt.Rows[0][1]);
                }

                double Qty = 1;

                #region weight
                // The weight dialog receives the button text, which may carry the amount suffix,
                // and its qtyofweightedpro becomes the quantity.
                if (weightpro == "Yes")
                {
                    Weight_Product_Calculation w = new Weight_Product_Calculation();
                    w.ProductName = pro.Text;
                    w.ShowDialog();
                    Qty = w.qtyofweightedpro;
                }
                #endregion
                if (SystemSettings.isusescale == "Yes")
                {
                    if (isscaleproduct)
                    {
                        if (WeighttextBox.Text == "" || WeighttextBox.Text == null)
                        {
                            WeighttextBox.Text = "0";
                        }


                        if (WeighttextBox.Text == "0")
                        {
                            MessageBox.Show("Please check the weight.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        if (Convert.ToDecimal(WeighttextBox.Text) <= 0)
                        {
                            Qty = 1;
                        }
                        else
                        {
                            Qty = Convert.ToDouble(WeighttextBox.Text);
                        }
                    }
                }



                // Uses the same arithmetic as the inventory path. VAT is the percentage of sale
                // price times quantity, and it is added to the total only for "Exclude".
                double amount = saleprice * Qty;
                double profit = (saleprice - purchaseprice) * Qty;

                double vat = 0;
               
                    vat = Vatpercentage / 100 * saleprice * Qty;
                

                double IncludexcludVat = 0;
                if (vatincludexclud == "Exclude")
                {
                    IncludexcludVat = amount + vat;
                }
                if (vatincludexclud == "Include")
                {
                    IncludexcludVat = amount;
                }

                // A cancel in the weight dialog sets a shared flag. It is reset here, so this line
                // is skipped once and the next press saves normally.
                if (melneDex.GernalClasses.GernalClassevariables.iscancelfromweightbox)
                {
                    melneDex.GernalClasses.GernalClassevariables.iscancelfromweightbox = false;
                }
                else
                {
                    Saveinsolditemdetails(Snumber, proid, purchaseprice, saleprice, Qty, amount, profit, vat, IncludexcludVat, brandNameofproducts);
                }
                
            }
        }

        private DataTable GetSaleandPurchasepriceofnoninventory(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_Saleandpurcsprice_Bason_PID", proid, "@PID");
        }

        private void Saveinsolditemdetails(string StockSr, string proid, double purchaseprice, double saleprice, double qty, double amount, double profit, double vat, double totalamount, string brandNameofproducts)
        {
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Insert_Sold_Items", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SaveSolditemsperamters(proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount, cmd, brandNameofproducts, "0");
                    cmd.Parameters.AddWithValue("@Psr", StockSr);


                    cmd.ExecuteNonQuery();
                }

            }
        }

        private void Saveinventoryinsolditemdetails(string sID, string proid, double purchaseprice, double saleprice, double qty, double amount, double profit, double vat, double totalamount, string brandNameofproducts)
        {
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Insert_Sold_Items", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SaveSolditemsperamters(proid, purchaseprice, saleprice, qty, amount, profit, vat, totalamount, cmd, brandNameofproducts, "0");
                    cmd.Parameters.AddWithValue("@Psr", sID);
                    cmd.ExecuteNonQuery();
                }

            }
        }

        /// <summary>
        /// Rounds the four money values to two places by formatting and parsing back: 20.456
        /// becomes "20.46" and then 20.46. Rate, quantity and purchase price are sent unrounded.
        /// The bill number is read from BillNotextBox at call time, and fixed values fill group
        /// name, kitchen status, IMI number and promotion id.
        /// </summary>
        private void SaveSolditemsperamters(string proid, double purchaseprice, double saleprice, double qty, double amount, double profit, double vat,
            double totalamount, SqlCommand cmd, string brandNameofproducts, string ispromtionitem)
        {
            string s1 = String.Format("{0:0.00}", Convert.ToDecimal(amount)); amount = Convert.ToDouble(s1);
            string s2 = String.Format("{0:0.00}", Convert.ToDecimal(profit)); profit = Convert.ToDouble(s2);
            string s3 = String.Format("{0:0.00}", Convert.ToDecimal(vat)); vat = Convert.ToDouble(s3);
            string s4 = String.Format("{0:0.00}", Convert.ToDecimal(totalamount)); totalamount = Convert.ToDouble(s4);
            cmd.Parameters.AddWithValue("@BilNo", BillNotextBox.Text);
            cmd.Parameters.AddWithValue("@PID", proid);
            cmd.Parameters.AddWithValue("@Rate", saleprice);
            cmd.Parameters.AddWithValue("@Qty", qty);
            cmd.Parameters.AddWithValue("@Amount", amount);
            cmd.Parameters.AddWithValue("@Profit", profit);
            cmd.Parameters.AddWithValue("@Vatamount", vat);
            cmd.Parameters.AddWithValue("@totalamountwithvat", totalamount);
            cmd.Parameters.AddWithValue("@Purchaseprice", purchaseprice);
            cmd.Parameters.AddWithValue("@Gname", "0");
            cmd.Parameters.AddWithValue("@KitchenStatus", "Yes");
            cmd.Parameters.AddWithValue("@BrandNameforgrp", brandNameofproducts);
            cmd.Parameters.AddWithValue("@IMINo", "");
            cmd.Parameters.AddWithValue("@IsPromotionpro", ispromtionitem);
            cmd.Parameters.AddWithValue("@PromotionID", "");
        }

        /// <summary>
        /// Only negative stock is refused, with a warning; zero or positive stock passes.
        /// </summary>
        private bool availableqty(double availqty)
        {
            if (availqty < 0)
            {
                MessageBoxClass.ShowWarningMessage("There is no Stock available for sale", "Empty Stock");
                return false;
            }
            return true;
        }

        private DataTable getStockdetail(string proid)
        {
            return DbAccess.Oneperameter("USP_Select_StockInf", proid, "@proid");
        }

        /// <summary>
        /// Appends an unbound button column whose every cell shows btext. Both Delete and BCode
        /// columns get the Name "Deltrow", so handlers tell them apart by index, not by name.
        /// Header styling is reapplied on each call after CustomDesign.DesignDataGrid.
        /// </summary>
        private void CreateGridBtn(string Htext, string btext)
        {
            DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
            btn.FlatStyle = FlatStyle.Popup;
            btn.HeaderText = Htext;
            btn.Name = "Deltrow";
            btn.Text = btext;
            btn.UseColumnTextForButtonValue = true;
            CustomDesign.DesignDataGrid(dataGridView1);
            dataGridView1.Columns.Add(btn);
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.Green;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 14f, FontStyle.Regular);


        }

        /// <summary>
        /// Sold lines for one bill, the single source for both the grid and the customer display.
        /// </summary>
        private DataTable GetSolditemsbaseonbillNo(string bilNo)
        {
            return DbAccess.Oneperameter("USP_Select_Solditems_baseon_billNo", bilNo, "@Bilno");
        }


        private void Donebutton_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The scale port is closed before the form is closed, but only when the scale is in
            // use. Close, not Dispose: Mono enables the POS window again only when its dialog closes.
            if (SystemSettings.isusescale == "Yes")
            {
                weightLib.Close();
            }
            Close();
        }

        /// <summary>
        /// Handles button-cell clicks by column index: 1 edits laundry remarks, 17 is the Delete
        /// column and 18 the BCode column appended by CreateGridBtn. The empty catch swallows any
        /// exception, including one from a header click with row index −1.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    // Runs only for the "Laundary" business type. It loads the line's remark by
                    // Sr, lets the user edit it in a dialog, stores the returned text, then
                    // rebuilds the grid and the display.
                    if (SystemSettings.businesstype == "Laundary")
                    {
                        string pid = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                        string remarksget = DbAccess.ReturnStringoneparameter("USP_Select_Proremarks", pid, "@Sr");
                        Customer_Remarks Cr = new Customer_Remarks();
                        Cr.Remarks = remarksget;
                        Cr.ShowDialog();
                        Updateproremarks(Cr.Throughremarks, pid);
                        dataGridView1.Columns.Clear();
                        dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                        cs?.Emptylistview();
                        foreach (DataGridViewRow dr in dataGridView1.Rows)
                        {

                            string Sr = dr.Cells["Sr"].Value.ToString();
                            string itemn = dr.Cells["Name"].Value.ToString();
                            string qty = dr.Cells["Qty"].Value.ToString();
                            string amo = dr.Cells["Amount"].Value.ToString();
                            cs?.additems(Sr, itemn, qty, amo);
                        }
                        CreateGridBtn("Delete", "X");
                        if (SystemSettings.Possinglebarcodeprint == "Yes")
                        {
                            CreateGridBtn("BCode", "BCode");
                        }
                        hidecellfromform();
                    }
                }
                // Delete passes the line's Sr through the shared field so DeleteSale can use it,
                // then rebuilds the grid. The field is cleared to "" afterwards, so a later
                // DeleteSale warns instead of deleting again. The customer display is not
                // refreshed on this path.
                if (e.ColumnIndex == 17)
                {
                    Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                    DeleteSale();
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                    CreateGridBtn("Delete", "X");
                    if (SystemSettings.Possinglebarcodeprint == "Yes")
                    {
                        CreateGridBtn("BCode", "BCode");
                    }
                    hidecellfromform();
                    Getsaleditemsr = "";
                }
                // Prints labels for the line's Sr, one per unit of the quantity in column 3. The
                // name read from column 1 is not passed on.
                if (e.ColumnIndex == 18)
                {
                    Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);

                    string pname = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
                    double qty = Convert.ToDouble(dataGridView1.Rows[e.RowIndex].Cells[3].Value);
                    printsinglelabelbaseonsr(Getsaleditemsr, qty);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the edited remark to the sold line identified by Sr.
        /// </summary>
        private void Updateproremarks(string throughremarks, string sr)
        {
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_update_proremarks", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sr", sr);
                    cmd.Parameters.AddWithValue("@proRemarks", throughremarks);
                    cmd.ExecuteNonQuery();

                }

            }
        }

        /// <summary>
        /// Loads barcode, name, rate, size and colour for the sold line into the fields PrintPage
        /// reads, then renders a Code 128 image with checksum at height 80 into the hidden picture
        /// box. The loop runs while i &lt; qty, so 2 prints twice, 2.5 prints three times and 0
        /// prints nothing. The printer name from settings is set before each Print call.
        /// </summary>
        private void printsinglelabelbaseonsr(string getsaleditemsr, double qty)
        {
            DataTable dt = DbAccess.Oneperameter("USP_Select_for_Barcode_inpos", getsaleditemsr, "@Sr");
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                _barcode = dr["BarcodeNo"].ToString();
                _proname = dr["Name"].ToString();
                _Price = dr["Rate"].ToString();
                _Size=dr["Size"].ToString();
                _color=dr["Color"].ToString();
                Code128BarcodeDraw barcodegen = BarcodeDrawFactory.Code128WithChecksum;
               
                BarcodeproductspictureBox.Image = barcodegen.Draw(_barcode, 80);
                for (int i = 0; i < qty; i++)
                {
                    BarcodeprintDocument.PrinterSettings.PrinterName = SystemSettings.Printerforbarcode;
                    BarcodeprintDocument.Print();
                }
            }
        }
        /// <summary>
        /// Hides data columns 0 and 5–16, leaving 1–4 and the appended button columns visible. The
        /// grid needs at least 17 bound columns; fewer makes the indexer throw.
        /// </summary>
        private void hidecellfromform()
        {
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[5].Visible = false;
            dataGridView1.Columns[6].Visible = false;
            dataGridView1.Columns[7].Visible = false;
            dataGridView1.Columns[8].Visible = false;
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
        /// Deletes one sold line by Sr with a parameterised statement. Only an empty string
        /// triggers the "no item selected" warning; a null value passes the check and binds DBNull.
        /// </summary>
        private void DeleteSale()
        {
            if (Getsaleditemsr != string.Empty)
            {
                using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
                {
                    con.Open();
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM [dbo].[Sold_Items_Details] WHERE Sr = @Sr", con))
                    {
                        cmd.Parameters.AddWithValue("@Sr", (object)Getsaleditemsr ?? DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }

                }
            }
            else
            {
                RetailShop_POS.Group.MexgBox msg = new RetailShop_POS.Group.MexgBox();
                msg.MessageTxt = "There is no item selected for Delete";
                msg.MsgType = "Warn";
                msg.ShowDialog();
            }
        }

        /// <summary>
        /// Next page: clears the panel and continues from row noofrows, stopping when noofrows
        /// reaches a multiple of the page size. With a page size of 20 and 45 rows, a press after
        /// page one shows rows 21–40 and a second press shows 41–45. Next is set visible again only
        /// when rows remain.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Backbutton.Visible = true;
            if (ProductDT.Rows.Count > noofrows)
            {
                Endofrows = noofrows;
                flowLayoutPanel1.Controls.Clear();
                for (int i = noofrows; i < ProductDT.Rows.Count; i++)
                {
                    noofrows += 1;
                    string PID = Convert.ToString(ProductDT.Rows[i][0]);
                    string pname = Convert.ToString(ProductDT.Rows[i][1]);
                    // Unlike the first page, this always reads the amount from column 2 and gives
                    // every button a white back colour.
                    string Barcode = Convert.ToString(ProductDT.Rows[i][2]);

                    if (PID != string.Empty)
                    {
                        #region back color
                        string bc = "White";

                        if (bc != null)
                        {
                            if (bc != string.Empty)
                            {
                                if (bc != "Color")
                                {
                                    System.Drawing.Color Colord = System.Drawing.ColorTranslator.FromHtml(bc);

                                    Button pro = new Button();
                                    pro.Name = PID;
                                    #endregion
                                    #region proCode

                                    // The text has no "(", so stylsofProduct looks up the image by
                                    // the whole text, spaces included.
                                    pro.Text = Barcode + ShoopinfoForReportscls.crancysign + "                " + pname;
                                    #endregion
                                    stylsofProduct(pro);
                                    pro.Click += new EventHandler(Priductbaseoncat_Click);

                                    pro.BackColor = Colord;
                                    flowLayoutPanel1.Controls.Add(pro);
                                }
                            }
                        }
                    }
                    if (noofrows % Convert.ToInt16(ShoopinfoForReportscls.NoofproductLoadinSaleform) == 0)
                    {
                        break;
                    }
                }
                if (ProductDT.Rows.Count > noofrows)
                {
                    Nextbutton.Visible = true;
                }
            }

        }

        /// <summary>
        /// Returns to page one by resetting the row counter and rebuilding the category buttons.
        /// Catname must be non-empty.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (Catname != string.Empty && Catname != null)
            {
                Backbutton.Visible = false;
                noofrows = 0;
                MakeproductbuttonbaseonCat(Catname);
            }
        }

        /// <summary>
        /// Label fields shared between printsinglelabelbaseonsr, which fills them, and PrintPage,
        /// which draws them.
        /// </summary>
        string _barcode, _proname, _Price,_Size,_color;

        /// <summary>
        /// Lays out one label from Y = 30 downward, each line moved down by the spacing setting.
        /// With spacing 20: name at 30, size/colour at 50, price at 70, image at 90 and barcode
        /// text at 130, which gets an extra 20. Without size or colour, every later line moves up
        /// by 20.
        /// </summary>
        private void BarcodeprintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font printFont = new System.Drawing.Font("Verdana", Convert.ToInt16(SystemSettings.Barcodefontsize), System.Drawing.FontStyle.Regular);
            Font printFontsmal = new System.Drawing.Font("Verdana", Convert.ToInt16(SystemSettings.Barcodefontsize) - 2, System.Drawing.FontStyle.Regular);
            int X = 5;
            int Y = 30;
            g.DrawString(_proname, printFont, System.Drawing.Brushes.Black, X, Y);
            string Prics = "0.00";
            // Size and colour are joined by a space, so when both are empty the text is " " and
            // the last check skips the line.
            string sizecolor = _Size + " " + _color;
            if(sizecolor!=null && sizecolor!=string.Empty && sizecolor !="" && sizecolor!=" ")
            {
                g.DrawString(sizecolor, printFontsmal, System.Drawing.Brushes.Black, X, Y=Y+Convert.ToInt16(SystemSettings.barcodeslipspacing));

            }
            if (_Price != null && _Price != string.Empty && _Price!="")
            {
                // The rate is printed with two decimals; an empty rate prints "0.00".
                Prics = String.Format("{0:0.00}", Convert.ToDecimal(_Price)); 
            }
            g.DrawString("Price:" + Prics, printFontsmal, System.Drawing.Brushes.Black, X, Y=Y+Convert.ToInt16(SystemSettings.barcodeslipspacing));
            // The image is drawn at half the picture box size minus 5 each way, so a 200×60 box
            // gives 95×25.
            e.Graphics.DrawImage(BarcodeproductspictureBox.Image, X, Y=Y+Convert.ToInt16(SystemSettings.barcodeslipspacing), BarcodeproductspictureBox.Width / 2 - 5, BarcodeproductspictureBox.Height / 2 - 5);
            g.DrawString(_barcode, printFontsmal, System.Drawing.Brushes.Black, new Point(10, Y=Y+Convert.ToInt16(SystemSettings.barcodeslipspacing)+20));
        }

        private void ProductFormBaseonCategory_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Done on the keypad only hides it; quantity updates already happened as digits were
        /// typed.
        /// </summary>
        private void button51_Click(object sender, EventArgs e)
        {
            numariccodepanel.Visible = false;
        }
        /// <summary>
        /// Sr of the selected sold line: null until a row is clicked, "" after a delete. Quantity
        /// edits, keypad display and deletes all act on it.
        /// </summary>
        string Getsaleditemsr;
        /// <summary>
        /// Brand from column 6 of the last product row walked; it is only assigned.
        /// </summary>
        string Probrand;
        /// <summary>
        /// A click on any cell selects the line. It stores the line's product id (column 7) for
        /// Info and its Sr, then loads its quantity into QtytextBox with the TextChanged handler
        /// detached, so showing the quantity does not write it back.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                producstidforProducstinfo = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[7].Value);
                QtytextBox.TextChanged -= QtytextBox_TextChanged;


                Getsaleditemsr = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                QtytextBox.Text = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[3].Value);
                QtytextBox.TextChanged += QtytextBox_TextChanged;
                // Clicking the rate (column 4) opens the price dialog when the user has the
                // price-change role. A temporary price deletes the line and re-adds the product at
                // that price through the normal save path. The price stays in
                // AddItemwithsalepricetextBox, so later product presses also use it and close the
                // form.
                if(e.ColumnIndex==4)
                {
                    if (Employee_Roles.changePriceonPOS == "Yes")
                    {
                        string ptname = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[1].Value);
                        string price = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[4].Value);
                        string pid = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[7].Value);
                        PriceUpdate_Module pm = new PriceUpdate_Module();
                        pm.ProName = ptname;
                        pm.Price = price;
                        pm.PID = pid;
                        pm.ShowDialog();
                        if (!pm.isclose)
                        {
                            if (pm.istemporary)
                            {
                                DeleteSale();
                                AddItemwithsalepricetextBox.Text = pm.TemPrice;
                                // A bare button holding only the id is enough, because the save
                                // path reads its Name. The weight dialog is the one place that
                                // reads its Text.
                                Button pro = new Button();
                                pro.Name = pid;
                                SaveCompleteSoldProDetails(pro);
                                dataGridView1.Columns.Clear();
                                dataGridView1.DataSource = GetSolditemsbaseonbillNo(BillNotextBox.Text);
                                cs?.Emptylistview();
                                foreach (DataGridViewRow dr in dataGridView1.Rows)
                                {
                                    string sr = dr.Cells["Sr"].Value.ToString();
                                    string itemn = dr.Cells["Name"].Value.ToString();
                                    string qty = dr.Cells["Qty"].Value.ToString();
                                    string amo = dr.Cells["Amount"].Value.ToString();
                                    cs?.additems(sr, itemn, qty, amo);
                                }
                                CreateGridBtn("Delete", "X");
                                if (SystemSettings.Possinglebarcodeprint == "Yes")
                                {
                                    CreateGridBtn("BCode", "BCode");
                                }
                                hidecellfromform();
                            }
                        }
                    }
                }
               
            }
            catch { }
        }

        /// <summary>
        /// Runs on every change to the quantity box, so keypad digits update the line as they are
        /// typed: pressing 1 then 2 stores 1, then 12. It needs a selected line and non-empty text.
        /// When stock is short, saledqtyavail writes the available amount into the box, which fires
        /// this handler again and stores that amount.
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
                        if (SystemSettings.Possinglebarcodeprint == "Yes")
                        {
                            CreateGridBtn("BCode", "BCode");
                        }
                        // This rebuild hides fewer columns than hidecellfromform, leaving 8 and 16
                        // visible. The customer display is not refreshed here.
                        HideCellAndAdjustWidth();
                    }
                }
            }
        }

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


        }

        /// <summary>
        /// Recomputes the selected line from the new quantity, taking rate and purchase price from
        /// the stored line and VAT settings from the product. An active offer whose "low-high"
        /// range includes the quantity replaces the rate: "5-10" at 8 makes 7 units cost 56. When
        /// several offers match, the last one wins.
        /// </summary>
        private void updateqtyQty()
        {
            if (Getsaleditemsr != string.Empty)
            {
                DataTable dt = getsaleditembaseonsr(Getsaleditemsr);
                DataRow dr = dt.Rows[0];
                string pid = dr["PID"].ToString();
                double purchaseprice = Convert.ToDouble(dr["Purchaseprice"].ToString());

                double saleprice = Convert.ToDouble(dr["Rate"].ToString());
                #region Offerproduct
                DataTable offers = DbAccess.withondatonestringeperameter("USP_Select_active_offers_baseon_PID", DateTime.Now.Date, pid, "@TodayDate", "@PID");
                for (int k = 0; k < offers.Rows.Count; k++)
                {
                    string qt = Convert.ToString(offers.Rows[k][2]);
                    string offerprice = Convert.ToString(offers.Rows[k][1]);

                    if (qt.Contains("-"))
                    {
                        string fstnu = qt.Split('-')[0];
                        string lstnu = qt.Split('-')[1];

                        if (Convert.ToDouble(QtytextBox.Text) >= Convert.ToDouble(fstnu) && Convert.ToDouble(QtytextBox.Text) <= Convert.ToDouble(lstnu))
                        {
                            saleprice = Convert.ToDouble(offerprice);
                        }
                    }
                }
                #endregion
                 DataTable proDT = Getprodetailsforssale(pid);
                        DataRow prodr = proDT.Rows[0];
                        double Vatpercentage = Convert.ToDouble(prodr["Vatpercentage"].ToString());
                        string vatincludexclud = prodr["VatState"].ToString();
                // Worked example: rate 10, purchase price 6, quantity 3 and VAT 5 give amount 30,
                // profit 12, vatamount 1.5 and an "Exclude" total of 31.5. A product named "Mis
                // Vat" always adds VAT, whatever its VatState.
                double qty = Convert.ToDouble(QtytextBox.Text);
                double amount = saleprice * qty;
                double prof = purchaseprice * qty;
                double profit = amount - prof;

                double vat = 0;
                vat = Convert.ToDouble(Vatpercentage) / 100 * saleprice;
                double vatamount = vat * qty;
                double IncludexcludVat = 0;
                if (vatincludexclud == "Exclude")
                {
                    IncludexcludVat = amount + vatamount;
                }
                if (vatincludexclud == "Include")
                {
                    IncludexcludVat = amount;
                }
                if (prodr["Name"].ToString() == "Mis Vat")
                {
                    IncludexcludVat = amount + vatamount;
                }
                updateinSaleItem(Getsaleditemsr, qty, amount, profit, vatamount, IncludexcludVat);
            }
        }

        private void updateinSaleItem(string getsaleditemsr, double qty, double saleAmount, double profit, double vat, double amountwithvt)
        {
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Update_Sold_Items_Details", con))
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
        /// Loads the stored line by Sr into a DataTable through a reader.
        /// </summary>
        private DataTable getsaleditembaseonsr(string getsaleditemsr)
        {
            DataTable dt = new DataTable();

            using (SqlConnection con4 = new SqlConnection(DbConfigClass.connectDb()))
            {
                con4.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_saled_Items_BaseonSr_Update", con4))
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
        /// Compares the typed quantity with the line's AvailQty. When more is asked for, it warns,
        /// puts the available amount into the box and returns false. With no row, the quantity is
        /// accepted.
        /// </summary>
        private bool saledqtyavail(string getsaleditemsr)
        {
            bool isok = true;
            DataTable dt = DbAccess.Oneperameter("USP_Select_Availqty_for_increasingqty", getsaleditemsr, "@Psr");
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                string availqty = dr["AvailQty"].ToString();
                if (Convert.ToDouble(QtytextBox.Text) > Convert.ToDouble(availqty))
                {
                    RetailShop_POS.Group.MexgBox msgs = new RetailShop_POS.Group.MexgBox();
                    msgs.MessageTxt = "No More Quantity available. Quantity" + availqty + " Available";
                    msgs.MsgType = "Warn";
                    msgs.ShowDialog();
                    isok = false;
                    QtytextBox.Text = availqty;
                }
            }
            return isok;

        }

        /// <summary>
        /// Clearing the box has no further effect, since TextChanged ignores empty text. The keypad
        /// is placed at (50, 80) and shown only when a line is selected.
        /// </summary>
        private void button53_Click(object sender, EventArgs e)
        {

            QtytextBox.Clear();
            numariccodepanel.Top = 80;
            numariccodepanel.Left = 50;
            if (Getsaleditemsr != null)
            {
                numariccodepanel.Visible = true;
            }
            QtytextBox.Focus();
        }

        /// <summary>
        /// Each keypad key appends its text to QtytextBox, and each append fires
        /// QtytextBox_TextChanged for the selected line.
        /// </summary>
        private void button49_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "0";
        }

        private void button48_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "00";
        }

        private void button47_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += ".";
        }

        private void button46_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "1";
        }

        private void button45_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "2";
        }

        private void button43_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "3";
        }

        private void button42_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "4";
        }

        private void button41_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "5";
        }

        private void button40_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "6";
        }

        private void button33_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "7";
        }

        private void button7_Click(object sender, EventArgs e)
        {
            QtytextBox.Text += "8";
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            QtytextBox.Text += "9";
        }

        /// <summary>
        /// Clear empties the box without updating the line, because empty text is ignored.
        /// </summary>
        private void button50_Click(object sender, EventArgs e)
        {
            QtytextBox.Text = "";
            QtytextBox.Focus();
        }

        /// <summary>
        /// Mouse-down point inside the keypad's title panel, used as the drag anchor.
        /// </summary>
        Point p;
        private void panel14_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                p = e.Location;
            }
        }

        /// <summary>
        /// While the left button is held, moves the keypad by how far the pointer has moved from
        /// the anchor. Anchor (10,5) and pointer (30,12) shift it 20 right and 7 down.
        /// </summary>
        private void panel14_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                numariccodepanel.Location = new Point(this.numariccodepanel.Left + (e.X - p.X), this.numariccodepanel.Top + (e.Y - p.Y));
            }
        }

        /// <summary>
        /// Adds one to the quantity of a selected line. From an empty box it first writes "0",
        /// which fires TextChanged and stores 0 before the +1 stores 1.
        /// </summary>
        private void addqtybutton_Click(object sender, EventArgs e)
        {
            if (Getsaleditemsr != null)
            {
                if (QtytextBox.Text == "")
                { QtytextBox.Text = "0"; double qt = Convert.ToDouble(QtytextBox.Text); double tq = qt + 1; QtytextBox.Text = tq.ToString(); }
                else
                { double qt = Convert.ToDouble(QtytextBox.Text); double tq = qt + 1; QtytextBox.Text = tq.ToString(); }
            }
        }

        /// <summary>
        /// Subtracts one unless the box reads exactly "1" or is empty; there is no other floor, so
        /// "0.5" becomes "-0.5". Selection is not checked here, but TextChanged ignores the change
        /// while no line is selected.
        /// </summary>
        private void Subqtybutton_Click(object sender, EventArgs e)
        {
            if (QtytextBox.Text != "1" && QtytextBox.Text != string.Empty)
            {
                double qt = Convert.ToDouble(QtytextBox.Text); double tq = qt - 1; QtytextBox.Text = tq.ToString();
            }
        }

        /// <summary>
        /// Opens the product info screen for the product id of the last clicked line.
        /// </summary>
        private void Findbutton_Click(object sender, EventArgs e)
        {
            if (producstidforProducstinfo != "" && producstidforProducstinfo != null)
            {
                Producst_InfoScreen ps = new Producst_InfoScreen();
                ps.pro = producstidforProducstinfo;
                ps.ShowDialog();
            }
        }

        private void WeighttextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the scale connection through createscaleconnection, replacing weightLib with a
        /// new instance.
        /// </summary>
        private void refreshweightbutton_Click(object sender, EventArgs e)
        {
            createscaleconnection();
        }
    }
}
