/*
 * Runs a product add/edit form. On load it applies the language and system settings, fills every
 * lookup combo, and then takes one of three paths. With IsUpdate set, it reads the product named
 * by ProID from the database into every field, the stock grid, the group checkboxes and, in
 * multi-barcode mode, the barcode list. When a sale screen has handed over a barcode, it pre-fills
 * that barcode for a new product. Otherwise it sets up a blank new product. The category,
 * sub-category and brand buttons open AddCategoryForm modally, refill their combo, then select the
 * name passed back through ActiveEmployedetails.CatName. IsUpdate and ProID must be set before the
 * form is shown, because the Load handler reads them once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.UserControls;
using melneDex.GernalClasses;
using System.Drawing.Printing;
using RetailShop_POS.Moodels;
using System.Drawing;
using System.Windows.Forms;
namespace RetailShop_POS
{
    public partial class AddProduct : Form
    {
       #region Mindpushing
        Point p;
        /// <summary>
        /// Hosted inside StockdataGridView by Makedatetimepickerinstock; it starts hidden, and
        /// every change to its text is copied into the grid's current cell.
        /// </summary>
        private DateTimePicker Expddatetime = new DateTimePicker();
        bool smalsizetgrelabs = false;
        private List<Barcode_Content> _barcodelist = new List<Barcode_Content>();
        private int NumberofExpensperPage = 0;
        private int NumberOfItemPrintedSofar = 1;
        
        
        #endregion
        private Control ActiveControle;
        bool isusemenuecode;
        double amount;
        string BarcodeNo;
        string AvailQty;
        /// <summary>
        /// Filled in AddProduct_Load for an existing product; column 1 of each row supplies the
        /// text of one group checkbox.
        /// </summary>
        DataTable groupnameDT;
        string Getstokid;

        private Panel Keybordpanel;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private GroupBox groupBox1;
        private TextBox ProductIDtextBox;
        private Label label2;
        private Label label10;
        private Label label7;
        private Label label8;
        private Label label5;
        private TextBox DescriptiontextBox;
        private Label label6;
        private TextBox NametextBox;
        private Label label4;
        private Label label12;
        private Label label13;
        private TextBox QtyAlerttextBox;
        private ComboBox SubSubCatcomboBox;
        private ComboBox SubCategorycomboBox;
        private Button button4;
        private Button button3;
        private ComboBox CategorycomboBox;
        private CheckBox isactiveOffercheckBox;
        private Button AddNewofferbutton;
        private Panel panel4;
        private ComboBox BrandcomboBox;
        private Button button6;
        private TextBox AvailQtytextBox;
        private Label label21;
        private TextBox StockQtytextBox;
        private Label label20;
        private TextBox BarcodetextBox;
        private Label label23;
        private RadioButton ExcluderadioButton;
        private RadioButton includeradioButton;
        private Label label25;
        private Label label24;
        private Button BrowsImagebutton;
        private PictureBox ProductpictureBox;
        private Button button7;
        private Button button8;
        private CheckBox BarcodecheckBox;
        private Label GroupDetilslabel;
        private Button button2;
        private ComboBox GroupcomboBox;
        private Label label27;
        private DataGridView ProingroupsdataGridView;
        private Label label16;
        private TextBox WeighttextBox;
        private Label label11;
        private ComboBox ProTypeCombo;
        private CheckBox IsexperitioncheckBox;
        private DataGridView AddedGroupdataGridView;
        private TabControl tabControl1;
        private TabPage StockInfotabPage;
        private DataGridView StockdataGridView;
        private TextBox SaletextBox;
        private TextBox QtytextBox;
        private TextBox purchasepricetextBox3;
        private TextBox SizetextBox;
        private Label label30;
        private Label label29;
        private Label label19;
        private Label label14;
        private Label label32;
        private Label label31;
        private DateTimePicker ExpdateTimePicker;
        private Button Deletebutton;
        private Button button10;
        private Button Editbutton;
        private CheckBox SizescheckBox;
        private CheckBox ColorscheckBox;
        private CheckBox QtyalretcheckBox;
        private TextBox AmounttextBox;
        private Label label9;
        private Button button5;
        private ComboBox ColorcomboBox;
        private Label label3;
        private Label label22;
        private Label label1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Button ClearImagebutton11;
        private Label label15;
        private TextBox LocationtextBox;
        private Panel inventorypanel7;
        private Button Colorbutton1;
        private Panel panel7;
        private Button Savebutton;
        private Button button1;
        private Panel Barcodepanel;
        private Panel panel8;
        private Panel panel6;
        private Panel panel5;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel9;
        private PictureBox pictureBox1;
        private Button button9;
        private Button Backbutton4;
        private Button Space;
        private Button button11;
        private Button B;
        private Button N;
        private Button M;
        private Button V;
        private Button Z;
        private Button X;
        private Button C;
        private Button button12;
        private Button U;
        private Button I;
        private Button o;
        private Button Y;
        private Button W;
        private Button E;
        private Button R;
        private Button T;
        private Button Qbutton;
        private Button H;
        private Button J;
        private Button K;
        private Button L;
        private Button G;
        private Button A;
        private Button S;
        private Button D;
        private Button F;
        private Button btn0;
        private Button btn9;
        private Button btn8;
        private Button btn5;
        private Button btn7;
        private Button btn6;
        private Button btn3;
        private Button btn2;
        private Button btn4;
        private Button btn1;
        private Panel panel15;
        private Button button13;
        private Button button14;
        private ComboBox StatuscomboBox1;
        private Label label26;
        private CheckBox AlertcheckBox;
        private PrintDocument FullPagelblprintDocument;
        private CheckBox NoVatcheckBox;
        private Button MorePricebutton;
        private Button Salebutton;
        private CheckBox OfferscheckBox;
        private Button button15;
        private CheckBox BarcodehidecheckBox;
        private Button Addtocartbutton;
        private DataGridView dataGridView1;
        private Button button16;
        private CheckBox WeightprocheckBox;
        private TextBox SortingordertextBox;
        private Label label28;
        private Label label33;
        private TextBox MenueCodetextBox;
        private Panel panel10;
        private Button button31;
        private Button button32;
        private Button button29;
        private Button button30;
        private Button button27;
        private Button button28;
        private Button button25;
        private Button button26;
        private Button button23;
        private Button button24;
        private Button button21;
        private Button button22;
        private Button button19;
        private Button button20;
        private Button button18;
        private Button button17;
        private Button button37;
        private Button button33;
        private Button button34;
        private Button button35;
        private Button button36;
        private Label ColorNamelabel;
        private Label backcolorlabel;
        private Label label34;
        private ComboBox PrinternamecomboBox;
        private Label label35;
        private ComboBox SupplierNamecomboBox;
        private Label label36;
        private Button button38;
        private Label InvoiceNolabel;
        private Button button39;
        private ComboBox VatPercenttextBox;
        private TextBox MinutstextBox;
        private Label label37;
        private ComboBox txtcolorcomboBox;
        private Label label38;
        private TextBox NoofBoxprintingtextBox;
        private Label label39;
        private Button button40;
        private Label Productinfolabel;
        public PictureBox PassportimagepictureBox;
        private Button button41;
        private Button multiplebarcodebutton;
        private CheckBox AttachDiscountOfferproductscheckBox;
        private CheckBox IsscaleProductcheckBox;
        private Button button42;
        private Label label17;
        private TextBox ingredienttextBox;
        private Label label18;
        private TextBox BatchnotextBox;
        private CheckBox useweighingscalebarcodecheckBox;
        private System.ComponentModel.IContainer components = null;

        public AddProduct()
        {
            // InitializeComponent runs first so that StockdataGridView exists before
            // Makedatetimepickerinstock adds the picker to its controls.
            InitializeComponent();
            Makedatetimepickerinstock();
        }
        /// <summary>
        /// Adds the Win32 extended style WS_EX_COMPOSITED to the window, so the form and its child
        /// controls are painted together with double buffering, which cuts flicker on this
        /// control-heavy form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }


        #region Methods
        /// <summary>
        /// Places the picker in the grid's own control collection so it can be shown over a cell;
        /// the custom format writes day-month-year with two-digit day and month and a four-digit
        /// year.
        /// </summary>
        private void Makedatetimepickerinstock()
        {
            StockdataGridView.Controls.Add(Expddatetime);
            Expddatetime.Visible = false;
            Expddatetime.CustomFormat = "dd-MM-yyyy";
            Expddatetime.Format = DateTimePickerFormat.Custom;
            Expddatetime.TextChanged += new EventHandler(Expddatetime_TextChanged);
        }
       
        /// <summary>
        /// Assumes the grid has a current cell whenever the picker's text changes; the value is
        /// stored as the picker's formatted text, not as a DateTime.
        /// </summary>
        void Expddatetime_TextChanged(object sender, EventArgs e)
        {
            StockdataGridView.CurrentCell.Value = Expddatetime.Text.ToString();
        }
        #region Get and Set
        /// <summary>
        /// When true, AddProduct_Load switches to edit mode and loads the product whose ID is in
        /// ProID; ProID is also the PID used by getrecordsofmultibarecode, which sends an empty
        /// string if it is null.
        /// </summary>
        public bool IsUpdate { get; set; }
        public string ProID { get; set; }
        #endregion

        
        
        
        /// <summary>
        /// Set to the number of entries in _brcd after the multi-barcode rows of an existing
        /// product are loaded.
        /// </summary>
        private int i = 0;
        private List<AddgroupfromCheckBox> _listgroup = new List<AddgroupfromCheckBox>();


        private int k = 0;
        private bool newpgae = false;
        /// <summary>
        /// Holds one Barcode per Multi_barcodesystem row of the edited product, each with a Serial
        /// built from its code, size and colour.
        /// </summary>
        private List<Barcode> _brcd = new List<Barcode>();

        #endregion

        #region Events
        private void button1_Click(object sender, EventArgs e)
        {
            // Dispose closes the form and releases its controls, so this instance cannot be shown
            // again.
            Dispose();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // Opens the category dialog modally for sub-categories; once it closes, the combo is
            // refilled and the name in ActiveEmployedetails.CatName is selected, then that shared
            // value is cleared so a later dialog does not pick it up again.
            InvenToryComputer.AddCategoryForm addcat = new InvenToryComputer.AddCategoryForm();
            addcat.Combocondition = "Sub Category";
            addcat.ShowDialog();
            FillSubcategoryCombo();
            SubCategorycomboBox.Text = ActiveEmployedetails.CatName;
            ActiveEmployedetails.CatName = "";
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // Same flow as the sub-category button, for the sub-sub-category combo.
            InvenToryComputer.AddCategoryForm addcat = new InvenToryComputer.AddCategoryForm();
            addcat.Combocondition = "Sub Sub Category";
            addcat.ShowDialog();
            fillSubSubcatcombo();
            SubSubCatcomboBox.Text = ActiveEmployedetails.CatName;
            ActiveEmployedetails.CatName = "";
        }
        private void button6_Click(object sender, EventArgs e)
        {
            // Same flow as the sub-category button, for the brand combo.
            InvenToryComputer.AddCategoryForm addcat = new InvenToryComputer.AddCategoryForm();
            addcat.Combocondition = "Brand";
            addcat.ShowDialog();
            FillBrandCombo();
            BrandcomboBox.Text = ActiveEmployedetails.CatName;
            ActiveEmployedetails.CatName = "";
        }
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ProTypeCombo.SelectedIndex == 0)
            {
               
            }
            if (ProTypeCombo.SelectedIndex == 1)
            {
              
            }
        }
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
         
        }
        private void AddProduct_Load(object sender, EventArgs e)
        { 
             // Language settings are applied only when the shop language is not "English".
             if (ShoopinfoForReportscls.Language != "English")
             {
                 ApplyLanguagesetting();
             }
             label22.Text = SystemSettings.SoftwareCompanyName;
             label1.Text = SystemSettings.SoftwareCompanyFooter;
             txtcolorcomboBox.SelectedIndex = 0;
             // The label size setting is read as "height-width"; for example "40-60" makes
             // pictureBox1 40 high and 60 wide. A null value, "No", or text without a dash leaves
             // the picture box at its designed size, and both parts must parse as 16-bit integers.
             if (SystemSettings.labelhightandwidth != null&&SystemSettings.labelhightandwidth !="No")
             {
                 if (SystemSettings.labelhightandwidth.Contains("-"))
                 {
                     var hgh = SystemSettings.labelhightandwidth.Split('-')[0];
                     var width = SystemSettings.labelhightandwidth.Split('-')[1];
                     pictureBox1.Height = Convert.ToInt16(hgh);
                     pictureBox1.Width = Convert.ToInt16(width);
                 }
             }
      
       
           Keybordpanel.Height = 282;
           Keybordpanel.Width= 813;

           // In multi-barcode mode the multi-barcode button appears, the group checkbox panel is
           // hidden, and the group grid fills its container instead.
           if (SystemSettings.BarcodeType == "Multi Barcode")
           {
               multiplebarcodebutton.Visible = true;
               flowLayoutPanel1.Visible = false;
               ProingroupsdataGridView.Dock=DockStyle.Fill;
           }
           // Setting strings are compared exactly, so only "Yes" shows the minutes field here and
           // the weighing-scale checkbox below.
           if (SystemSettings.IsTanningsystem == "Yes")
           {
               MinutstextBox.Visible=true;
               label37.Visible = true;
           }

           if (SystemSettings.useweigningscalebarcode == "Yes")
           {
               useweighingscalebarcodecheckBox.Visible = true;
           }
        
            // All combos are filled before the edit branch below, so that assigning their Text
            // from the product row can match a loaded item.
            ProTypeCombo.SelectedIndex = 1;
            fillvatcombo();
            FillCategoryCombo();
            FillSubcategoryCombo();
            fillSubSubcatcombo();
            FillBrandCombo();
            fillGroupCombo();
            FillColorCombo();
            fillpurchasefromcombo();
            loadprintingnameincombo();
            StatuscomboBox1.SelectedIndex= 0;
            CustomDesign.DesignDataGrid(StockdataGridView);
            backcolorlabel.Text = "PeachPuff";
            if (IsUpdate)
            {
                // Expects Getprodetisl to return the product's row for ProID; only the first row
                // is read.
                Savebutton.Text = "Update";
                ProductIDtextBox.Text = ProID;
                DataTable dt = Getprodetisl();
                DataRow dr = dt.Rows[0];

                // A database null reads as empty text, so a product with no image skips decoding;
                // otherwise the stored bytes are decoded into an image.
                if (dr["PImage"].ToString() != "")
                {
                    Byte[] data = (Byte[])(dr["PImage"]);
                    var stream = new System.IO.MemoryStream(data);
                    // Image.FromStream needs its stream to stay open for as long as the image is
                    // used, so the stream is not disposed here.
                    ProductpictureBox.Image = System.Drawing.Image.FromStream(stream);
                 
                }
                if (dr["SecondImage"].ToString() != "")
                {
                    Byte[] data = (Byte[])(dr["SecondImage"]);
                    var stream = new System.IO.MemoryStream(data);
                    PassportimagepictureBox.Image = System.Drawing.Image.FromStream(stream);
                }

                Productinfolabel.Text = dr["ProductInfo"].ToString();
                NoofBoxprintingtextBox.Text=dr["NoofBoxprinting"].ToString();
                MinutstextBox.Text=dr["Minuts"].ToString();

                SupplierNamecomboBox.Text=dr["SupplierName"].ToString();
                SortingordertextBox.Text=dr["SortingOrder"].ToString();
                // Only the exact text "Yes" checks the per-kg box; any other value leaves it at
                // its default.
                if (dr["PerKGweight"].ToString() == "Yes")
                {
                    WeightprocheckBox.Checked = true;
                }
                // Convert.ToString turns a database null into an empty string, so a missing value
                // is skipped; any other value must be boolean text such as "True" or "False".
                var Isscaleproduct = Convert.ToString(dr["Isscaleproduct"]);
                if (Isscaleproduct != null && Isscaleproduct != string.Empty)
                {
                    if (Convert.ToBoolean(Isscaleproduct))
                    {
                        IsscaleProductcheckBox.Checked = true;
                    }
                }

                PrinternamecomboBox.Text = dr["PrinterName"].ToString();
                txtcolorcomboBox.Text = dr["txtcolor"].ToString();
                // The colour is stored by name, for example "PeachPuff"; the label shows the name
                // and uses the matching colour as its background.
                string Colorof = dr["procolor"].ToString();
                ColorNamelabel.Text = Colorof;
                var color = System.Drawing.Color.FromName(Colorof);
                backcolorlabel.BackColor = color;
                NametextBox.Text = dr["Name"].ToString();
                DescriptiontextBox.Text = dr["PDescription"].ToString();
                CategorycomboBox.Text = dr["Category"].ToString();
                SubCategorycomboBox.Text = dr["Scategory"].ToString();
                SubSubCatcomboBox.Text = dr["SScategeory"].ToString();
                BrandcomboBox.Text = dr["Brand"].ToString();
                GroupcomboBox.Text = dr["GroupName"].ToString();
                LocationtextBox.Text = dr["Location"].ToString();
                VatPercenttextBox.Text = dr["Vatpercentage"].ToString();
                string vatstate = dr["VatState"].ToString();
                // Convert.ToBoolean accepts only "True" or "False" in any letter case, so this
                // column must hold one of those.
                Boolean IsQtyalert = Convert.ToBoolean(dr["IsQtyalret"].ToString());
                if (IsQtyalert)
                {
                    QtyalretcheckBox.Checked = true;
                }
                // "Yes" checks and "No" unchecks the no-VAT box; any other value leaves the box as
                // it was.
                if (dr["IsNoVat"].ToString() == "Yes")
                {
                    NoVatcheckBox.Checked = true;
                }
                if (dr["IsNoVat"].ToString() == "No")
                {
                    NoVatcheckBox.Checked = false;
                }
                // Only "Include" or "Exclude" selects a radio button; other values leave both
                // radio buttons unchanged.
                if (vatstate == "Include")
                {
                    includeradioButton.Checked = true;
                }
                if (vatstate == "Exclude")
                {
                    ExcluderadioButton.Checked = true;
                }
              
                var Qtyalert = Convert.ToBoolean(dr["UnderAlret"].ToString());
                if (Qtyalert)
                {
                    AlertcheckBox.Checked = true;
                }
                // Same Yes/No handling as the no-VAT flag, for the quantity-offer checkbox.
                if (dr["OferinQty"].ToString() == "Yes")
                {
                    OfferscheckBox.Checked = true;
                }
                if (dr["OferinQty"].ToString() == "No")
                {
                    OfferscheckBox.Checked = false;
                }
               
                WeighttextBox.Text = dr["Weight"].ToString();
                // Setting the combo text selects the matching product type, and the resulting
                // index decides the next step: index 0 loads available and stock quantities, index
                // 1 loads prices, barcode and expiry date from the financial record.
                ProTypeCombo.Text = dr["Ptype"].ToString();
                StatuscomboBox1.Text = dr["ProStatus"].ToString();
                if (ProTypeCombo.SelectedIndex == 0)
                {
                    GetandSetavailQtyandStockQty(ProID);
                }
                if (ProTypeCombo.SelectedIndex == 1)
                { 
                    DataTable infodt = getfinanacialinfo(); 
                    if (infodt.Rows.Count > 0)
                    {
                        DataRow infodr = infodt.Rows[0];
                        // Each price is rounded to two decimals through the "0.00" format and then
                        // parsed back, which keeps two decimal places; for example 12.5 becomes
                        // "12.50" and 3.456 becomes "3.46".
                        string Purchasepricestr = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(infodr["Purchaseprice"]))).ToString();
                        string Salepricestr = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(infodr["Saleprice"]))).ToString();

                        purchasepricetextBox3.Text = Purchasepricestr;
                        SaletextBox.Text = Salepricestr;
                        // The same barcode number fills both the barcode box and the menu-code
                        // box.
                        BarcodetextBox.Text = infodr["BarcodeNo"].ToString();
                        MenueCodetextBox.Text = infodr["BarcodeNo"].ToString();
                        ExpdateTimePicker.Value = Convert.ToDateTime(infodr["ExpDate"].ToString());
                      
                    }
               
                }
                QtyAlerttextBox.Text = dr["QtyAlret"].ToString();

                // The barcode box's Leave handler is detached for the rest of this form's life in
                // edit mode, so BarcodetextBox_Leave does not run when focus leaves the loaded
                // barcode.
                this.BarcodetextBox.Leave -= new System.EventHandler(this.BarcodetextBox_Leave);
                var IsColord = Convert.ToBoolean(dr["IsColord"]);
                if (IsColord)
                {
                    ColorscheckBox.Checked = true;
                }
                var Issized = Convert.ToBoolean(dr["Issized"]);
                if (Issized)
                {
                    SizescheckBox.Checked = true;
                }

                StockdataGridView.DataSource = Getstockdetils();
                // The first column of the stock grid is hidden from the user.
                StockdataGridView.Columns[0].Visible = false;
                var Isexpiryproduct = Convert.ToBoolean(dr["Isexpiryproduct"]);
                if (Isexpiryproduct)
                {
                    IsexperitioncheckBox.Checked = true;
                }
                else
                {
                    IsexperitioncheckBox.Checked = false;
                }
                var Isactiveoffer = Convert.ToBoolean(dr["Isactiveoffer"]);
                if (Isactiveoffer)
                {
                    isactiveOffercheckBox.Checked = true;
                }
                else
                {
                    isactiveOffercheckBox.Checked = false;
                }


                // An empty weighing-scale value leaves the checkbox untouched; otherwise the
                // boolean text decides it.
                if (dr["IsUseweighingscalebarcode"] != null && dr["IsUseweighingscalebarcode"].ToString() != string.Empty)
                {
                    var Isweighingscale1 = Convert.ToBoolean(dr["IsUseweighingscalebarcode"]);
                    if (Isweighingscale1)
                    {
                        useweighingscalebarcodecheckBox.Checked =
                            true;
                    }
                    else
                    {
                        useweighingscalebarcodecheckBox.Checked = false;
                    }
                }

                // The handler is detached while the stored value is applied, so setting Checked
                // does not run AttachDiscountOfferproductscheckBox_CheckedChanged, and it is
                // reattached right after.
                AttachDiscountOfferproductscheckBox.CheckedChanged -= new System.EventHandler(this.AttachDiscountOfferproductscheckBox_CheckedChanged);
                if (Convert.ToBoolean(dr["Comboproduct"]))
                {
                    AttachDiscountOfferproductscheckBox.Checked=true;
                }
                else
                {
                    AttachDiscountOfferproductscheckBox.Checked = false;
                }

                AttachDiscountOfferproductscheckBox.CheckedChanged += new System.EventHandler(this.AttachDiscountOfferproductscheckBox_CheckedChanged);

                ingredienttextBox.Text = dr["Ingredient"].ToString();
                BatchnotextBox.Text = dr["batchNo"].ToString();

                // Builds one checkbox per group; each checkbox's Tag holds its row index as text,
                // and the checkbox starts checked when its trimmed name exactly equals a Gname the
                // product already belongs to.
                var groupconfgB = GetgroupnamesbaseonPID();

                 groupnameDT = Getgroupnames();
                for (int i = 0; i < groupnameDT.Rows.Count; i++)
                {

                    var _g = groupnameDT.Rows[i][1].ToString();
                    CheckBox cb = new CheckBox();
                    cb.Tag = i.ToString();
                    cb.Text = _g.Trim();
                    var RowCOunt = Convert.ToString(groupconfgB.Rows.Count);
                    // Di counts from 1 to the number of assigned groups while L indexes the same
                    // rows from 0, so with three assigned groups L visits rows 0, 1 and 2; the
                    // loop stops at the first match.
                    for (int Di = 1, L = 0; Di <= Convert.ToInt16(RowCOunt); Di++, L++)
                    {
                        DataRow drg = groupconfgB.Rows[L];
                        var Gna = drg["Gname"].ToString();
                        if (cb.Text == Gna)
                        {
                            cb.Checked = true;
                            break;
                        }
                    }

                    // ChangeCheck is attached after the initial Checked value is set, so loading
                    // the product's membership does not fire it.
                    cb.CheckedChanged += new EventHandler(ChangeCheck);
                    flowLayoutPanel1.Controls.Add(cb);
                }



                if (SystemSettings.BarcodeType == "Multi Barcode")
                {
                    // Each stored barcode becomes a Barcode whose Serial reads code, then size and
                    // colour in brackets; for example code "123", size "M" and colour "Red" give
                    // "123 (M - Red)". The record id must fit in a 16-bit integer.
                    DataTable multibarcodedt = getrecordsofmultibarecode();
                    if (multibarcodedt.Rows.Count > 0)
                    {
                        foreach (DataRow barcodedr in multibarcodedt.Rows)
                        {
                            int id = Convert.ToInt16(barcodedr["recordid"]);
                            string Code= barcodedr["IMI"].ToString();
                             string size= barcodedr["Size"].ToString();
                             string barcodecolor = barcodedr["Colorof"].ToString();

                             string Serial = Code + " (" + size + " - " + barcodecolor + ")";

                        Barcode barcode = new Barcode
                       () { id = id, Code = Code, size = size, color = barcodecolor, Serial = Serial };
                            _brcd.Add(barcode);
                        }
                        // Once i holds the loaded count, Addvaluestolistandshowingrid displays the
                        // list.
                        i = _brcd.Count();
                        Addvaluestolistandshowingrid();
                    }
                  
                }
              
                
            }
            else if (ActiveEmployedetails.Isfilproductfromsale)
            {
                // Coming from a sale, a new product ID is generated and the barcode handed over is
                // pre-filled; the shared flag and barcode are then reset so the next time the form
                // opens it starts blank.
                GetandSetproID();
                BarcodetextBox.Text = ActiveEmployedetails.barcodeno;
                ActiveEmployedetails.Isfilproductfromsale = false;
                ActiveEmployedetails.barcodeno = "";
                NametextBox.Focus();
            }
            
            else
            {
                // For a new product the group grid is styled and the group checkboxes are built by
                // MakeCheckbox, with none pre-checked from a product.
                GetandSetproID();
                CustomDesign.DesignDataGrid(ProingroupsdataGridView);
                MakeCheckbox();
            }
            // Whatever the path, the name box gets focus last.
            NametextBox.Focus();
        }

        /// <summary>
        /// Reads every multi-barcode row for ProID with a parameterised query; the connection is
        /// closed by the using block, and no match returns an empty table.
        /// </summary>
        private DataTable getrecordsofmultibarecode()
        {
            string query = " select * from [Multi_barcodesystem] where PID=@PID ";
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (var cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@PID", ProID ?? "");
                    SqlDataReader sdr = cmd.ExecuteReader();
                    dt.Load(sdr);
                }
            }
            return dt;
        }

        #endregion

       
    
    }
}
