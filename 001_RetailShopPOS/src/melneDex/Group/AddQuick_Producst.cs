/*
 * Quick product-entry dialog for the point of sale: the user types a name and sale price, and
 * optionally a category, barcode and group, using either a physical or an on-screen keyboard, and
 * the form writes one product-details row and one stock row through stored procedures. On load it
 * shows a barcode the caller supplied, proposes the next product ID as the database maximum plus
 * one, and fills the category and group lists. Saving checks the required fields, generates a
 * random unused barcode when the box is empty, and inserts product details before stock info. It
 * then either clears the form for another entry or stores the barcode in a public property and
 * closes. Every on-screen key writes into whichever of the three text boxes last received focus,
 * which a shared field tracks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using InvenToryComputer.Moodels;
using InvenToryComputer.Validation;

using RetailShop_POS;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;

namespace melneDex.Group
{
    /// <summary>
    /// Form that builds its own controls in InitializeComponent and saves a minimal product, with
    /// fixed defaults for every detail the form does not ask for.
    /// </summary>
    public class AddQuick_Producst : Form
    {
        #region Field

        /// <summary>
        /// Last barcode produced by GenrateUniqBarcodeno; it is copied into BarcodetextBox, which
        /// is what the save methods actually read.
        /// </summary>
        private string BarcodeNo;
        /// <summary>
        /// Target of the on-screen keyboard, set by the Enter handlers of the name, sale price and
        /// barcode boxes. It stays null until one of those boxes has been entered.
        /// </summary>
        private Control ActiveControle;
        private TextBox ProductIDtextBox;
        private Label label4;
        private TextBox NametextBox;
        private ComboBox CategorycomboBox;
        private Label label5;
        private TextBox BarcodetextBox;
        private Label label1;
        private TextBox SaletextBox;
        private Label label3;
        private Button button1;
        private Button button2;
        private PictureBox pictureBox1;
        private ComboBox GroupcomboBox;
        private Label label27;
        private Button Addproductsdetailbutton;
        private Panel Keybordpanel;
        private Button button11;
        private Button Backbutton4;
        private Button Space;
        private Button button12;
        private Button B;
        private Button N;
        private Button M;
        private Button V;
        private Button Z;
        private Button X;
        private Button C;
        private Button button13;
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
        private Button button3;
        private IContainer components = null;
        #endregion
        #region Constructor
        public AddQuick_Producst()
        {
            InitializeComponent();

        }
        #endregion

        #region Public properties

        /// <summary>
        /// Output for the caller: set only by the "Add to POS" path just before the form closes, so
        /// a caller can read the saved barcode after ShowDialog returns.
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// Input from the caller: assign it before showing the form, because the Load handler
        /// copies it into the barcode box once.
        /// </summary>
        public string getbarcode { get; set; }

        #endregion

        #region Program event
        /// <summary>
        /// Runs when the form first loads: it copies the caller's barcode, fetches the next product
        /// ID, then binds the category and group lists.
        /// </summary>
        private void AddQuick_Producst_Load(object sender, EventArgs e)
        {
            BarcodetextBox.Text = getbarcode;
            GetandSetproID();
            FillCategoryCombo();
           
            fillGroupCombo();
        }
        private void fillGroupCombo()
        {
            // The handler is detached while the list is rebound, so assigning DataSource and
            // resetting the selection cannot fire it, and it is reattached at the end.
            GroupcomboBox.SelectedIndexChanged -= GroupcomboBox_SelectedIndexChanged;
            GroupcomboBox.DataSource = SelectGroupName();
            GroupcomboBox.DisplayMember = "GName";
            // An index of -1 leaves no group chosen, which SaveProduct later turns into the "0 "
            // placeholder.
            GroupcomboBox.SelectedIndex = -1;
            GroupcomboBox.SelectedIndexChanged += GroupcomboBox_SelectedIndexChanged;
        }
        /// <summary>
        /// Loads the rows of the group procedure into a DataTable. The reader is consumed by Load
        /// inside the using block, before the connection closes.
        /// </summary>
        private DataTable SelectGroupName()
        {
            DataTable _dt = new DataTable();
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand cmd = new SqlCommand("USP_select_Group_Ristrication", sqlcon))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataReader odr = cmd.ExecuteReader();
                    _dt.Load(odr);
                }
            }
            return _dt;
        }
        private void FillCategoryCombo()
        {
            // Same detach, bind, clear and reattach pattern as the group list, so no category is
            // preselected.
            CategorycomboBox.SelectedIndexChanged -= CategorycomboBox_SelectedIndexChanged;
            CategorycomboBox.DataSource = GetCategory("Category");
            CategorycomboBox.DisplayMember = "Name";
            CategorycomboBox.SelectedIndex = -1;
            CategorycomboBox.SelectedIndexChanged += CategorycomboBox_SelectedIndexChanged;
        }
        private DataTable GetCategory(string cat)
        {
            return DbAccess.Oneperameter("USP_Select_Category", cat, "@CatType");

        }
        /// <summary>
        /// Proposes the ID for the next product as the current maximum plus one, for example a
        /// maximum of 41 gives 42. It is shown in a hidden read-only box that both inserts read.
        /// </summary>
        private void GetandSetproID()
        {
            Int64 Proid = 1 + Convert.ToInt64(SelectProductID());
            ProductIDtextBox.Text = Proid.ToString();

        }
        /// <summary>
        /// Returns the scalar from the max-ID procedure as text, and GetandSetproID parses it to
        /// Int64.
        /// </summary>
        private string SelectProductID()
        {
            string IDno;
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                SqlCommand cmd = new SqlCommand("USP_Select_MaxProductID", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                IDno = cmd.ExecuteScalar().ToString();
            }
            return IDno;
        }

        private void CategorycomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// "Save" button: it validates, makes sure there is a barcode, writes the product row and
        /// then the stock row, and clears the form for the next product without closing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (isvalidforadd())
            {
                // A barcode is only generated when the box is empty, so a typed or caller-supplied
                // barcode is saved as it is, without a uniqueness check.
                if (BarcodetextBox.Text == string.Empty)
                {
                    GenrateUniqBarcodeno();
                }

                // Product details are written before stock info, and each opens its own connection
                // with no shared transaction, so if the stock insert throws, the product row
                // already written remains.
                SaveProcustDetilsinDB();
                SaveStockInfo();

                clearallfields();
            }

        }
        /// <summary>
        /// Resets the entry fields after a save. The group selection is kept for the next product,
        /// and the product ID is fetched again so that it follows the row just inserted.
        /// </summary>
        private void clearallfields()
        {
            NametextBox.Clear();
            CategorycomboBox.SelectedIndex = -1;
            BarcodetextBox.Clear();
            SaletextBox.Clear();
            GetandSetproID();
            NametextBox.Focus();
        }

        /// <summary>
        /// Only the name and sale price are required; category, barcode and group may be left
        /// empty. The check compares against an empty string only, so text made only of spaces
        /// passes.
        /// </summary>
        private bool isvalidforadd()
        {
            if (NametextBox.Text == string.Empty)
            {
                var exit = new MexgBox();
                exit.MessageTxt = "Please Fill All Fileds";
                exit.MsgType = "Warn";
                exit.ShowDialog();
                return false;
            }
            else if (SaletextBox.Text == string.Empty)
            {
                var exit = new MexgBox();
                exit.MessageTxt = "Please Fill All Fileds";
                exit.MsgType = "Warn";
                exit.ShowDialog();
                return false;
            }

            else
                return true;
        }


        /// <summary>
        /// Draws random barcodes until the database reports one as unused. Each try costs one
        /// database round trip, and the result lands both in the field and in the barcode box.
        /// </summary>
        private void GenrateUniqBarcodeno()
        {

            bool isbarocdeexist = true;
            while (isbarocdeexist)
            {
                BarcodeNo = GenrateBarcodeNumber();
                isbarocdeexist = CheckIfBarcodeNumberExist(BarcodeNo);
            }

            BarcodetextBox.Text = BarcodeNo;
        }

        /// <summary>
        /// Returns true, which means try again, when the procedure's count is not "0", that is
        /// when the number is already used.
        /// </summary>
        private bool CheckIfBarcodeNumberExist(string barcodeNo)
        {
            bool itbarcodeexist = false;
            string ExistYesOrNo = DbAccess.ReturnStringoneparameter("USP_CheckBarcodeexistorNot", barcodeNo, "@barcodeno");
            if (ExistYesOrNo != "0")
            {
                itbarcodeexist = true;

            }

            return itbarcodeexist;
        }
        /// <summary>
        /// Builds a barcode as two random numbers joined by the literal "EW". The second number's
        /// range grows with the barcode-digit system setting.
        /// </summary>
        private string GenrateBarcodeNumber()
        {
            string barcodegenrated;
            // A new Random is created on every call, and each loop iteration in
            // GenrateUniqBarcodeno calls this method again.
            Random BarcodeNo = new Random();
            // Next has an exclusive upper bound, so this part is between 0 and 9998.
            long Barcode1 = (BarcodeNo.Next(0, 9999));
            long Barcode2 = 0;
            // The setting is parsed as a number on each comparison. Values 6 to 13 choose an upper
            // bound of 9 up to 99999999, and any other value leaves the second part at 0.
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 6)
            {
                Barcode2 = (BarcodeNo.Next(0, 9));
            }

            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 7)
            {
                Barcode2 = (BarcodeNo.Next(0, 99));
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 8)
            {
                Barcode2 = (BarcodeNo.Next(0, 999));
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 9)
            {
                Barcode2 = (BarcodeNo.Next(0, 9999));
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 10)
            {
                Barcode2 = (BarcodeNo.Next(0, 99999));
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 11)
            {
                Barcode2 = (BarcodeNo.Next(0, 999999));
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 12)
            {
                Barcode2 = (BarcodeNo.Next(0, 9999999));
            }
            if (Convert.ToDouble(SystemSettings.seacrhbarcodeafterdigit) == 13)
            {
                Barcode2 = (BarcodeNo.Next(0, 99999999));
            }


            // Example: a setting of 8 might give 1234 and 57, producing "1234EW57". Neither part
            // is zero-padded, so the length of the result varies.
            barcodegenrated = Convert.ToString(Barcode1 + "EW" + Barcode2);



            return barcodegenrated;
        }
        /// <summary>
        /// Inserts the opening stock row for the new product: quantities 0, purchase price 0.00,
        /// the typed sale price, today's date as the expiry date, and the barcode currently in the
        /// box.
        /// </summary>
        private void SaveStockInfo()
        {
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Insert_Stock_Info", sqlcon))
                {
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    //Formart Proce to save in DB
                    string boxprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(0))).ToString(); ;
                    // The sale price is rounded to two decimals as text and parsed back, so "12.5"
                    // is sent as "12.50". This relies on validation having rejected an empty sale
                    // price.
                    string Storeprice = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(SaletextBox.Text))).ToString();


                    // Invoice number, size, amount and color are fixed placeholders because this
                    // quick form has no inputs for them.
                    sqlcmd.Parameters.AddWithValue("@InviceNo", "0");
                    sqlcmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
                    sqlcmd.Parameters.AddWithValue("@StockQty", "0");
                    sqlcmd.Parameters.AddWithValue("@AvailQty", "0");
                    sqlcmd.Parameters.AddWithValue("@Size", "");
                    sqlcmd.Parameters.AddWithValue("@Amount", "");
                    sqlcmd.Parameters.AddWithValue("@Color", "");
                    sqlcmd.Parameters.AddWithValue("@Purchaseprice", boxprice);
                    sqlcmd.Parameters.AddWithValue("@Saleprice", Storeprice);
                    sqlcmd.Parameters.AddWithValue("@ExpDate", DateTime.Now.Date);
                    sqlcmd.Parameters.AddWithValue("@BarcodeNo", BarcodetextBox.Text);
                    sqlcmd.Parameters.AddWithValue("@Lastupdatedatetime", DateTime.Now);

                    sqlcmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Writes the product-details row: SaveProduct sets the command type and most parameters,
        /// then the VAT percentage 0 and the shared VAT state from ShoopinfoForReportscls are
        /// added.
        /// </summary>
        private void SaveProcustDetilsinDB()
        {
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                sqlcon.Open();
                using (SqlCommand sqlcmd = new SqlCommand("USP_Insert_Product_Details", sqlcon))
                {

                    SaveProduct(sqlcmd);
                    sqlcmd.Parameters.AddWithValue("@Vatpercentage",  "0");
                    sqlcmd.Parameters.AddWithValue("@VatState", ShoopinfoForReportscls.Vatstate);
                    sqlcmd.ExecuteNonQuery();

                }
            }
        }
        /// <summary>
        /// Fills the product-insert command. The form supplies only the product ID, name, category,
        /// group and image; every other column gets a fixed default, for example "Non-Inventory"
        /// type and no scale, combo, expiry, offer or quantity alert.
        /// </summary>
        private void SaveProduct(SqlCommand cmd)
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@Isscaleproduct", "0");

            cmd.Parameters.AddWithValue("@Comboproduct", "0");
            cmd.Parameters.AddWithValue("@txtcolor", "Black");
            cmd.Parameters.AddWithValue("@NoofBoxprinting",  "0");
            cmd.Parameters.AddWithValue("@Minuts","0");

            cmd.Parameters.AddWithValue("@SupplierName", "");
            cmd.Parameters.AddWithValue("@SupplierID", "");
            string PerKilogram;
            PerKilogram = "No";
            cmd.Parameters.AddWithValue("@PerKGweight", PerKilogram);
            string IsNoVatcheck;
            IsNoVatcheck = "No";
            string whichprinter = "Both";
            cmd.Parameters.AddWithValue("@ProductInfo", "");
            cmd.Parameters.AddWithValue("@PrinterName", "");
            cmd.Parameters.AddWithValue("@IsPrint", whichprinter);
            cmd.Parameters.AddWithValue("@procolor", "White");
            cmd.Parameters.AddWithValue("@SortingOrder", "");
            cmd.Parameters.AddWithValue("@IsNoVat", IsNoVatcheck);
            cmd.Parameters.AddWithValue("@PID", ProductIDtextBox.Text);
            cmd.Parameters.AddWithValue("@ProStatus", "");
            cmd.Parameters.AddWithValue("@Name", NametextBox.Text);
            cmd.Parameters.AddWithValue("@PDescription", "");
            // With no category chosen, a DropDownList combo's Text is empty, so an empty category
            // name is sent.
            cmd.Parameters.AddWithValue("@Category", CategorycomboBox.Text);
            cmd.Parameters.AddWithValue("@Scategory", "");
            cmd.Parameters.AddWithValue("@SScategeory","");
            cmd.Parameters.AddWithValue("@Brand", "");
            // An unselected group is sent as the string "0 " with a trailing space, otherwise the
            // displayed group name.
            if (GroupcomboBox.SelectedIndex == -1)
            {

                cmd.Parameters.AddWithValue("@GroupName", "0 ");
            }
            else
            {
                cmd.Parameters.AddWithValue("@GroupName", GroupcomboBox.Text);
            }
            cmd.Parameters.AddWithValue("@Location", "");
            cmd.Parameters.AddWithValue("@Ptype",  "Non-Inventory");
            cmd.Parameters.AddWithValue("@Weight",  "");
            cmd.Parameters.AddWithValue("@QtyAlret",  "");
            string Expiryproduct;
            string Isoffered;
            string ISalretSet;
            string ISColored;

            ISColored = "0";

            cmd.Parameters.AddWithValue("@IsColord", ISColored);
            ISColored = "0";

            // The same "0" variable is reused here, so the sized flag and the colored flag are
            // both "0".
            cmd.Parameters.AddWithValue("@Issized", ISColored);
            Expiryproduct = "0";
            cmd.Parameters.AddWithValue("@Isexpiryproduct", Expiryproduct);

            Isoffered = "0";
            cmd.Parameters.AddWithValue("@Isactiveoffer", Isoffered);

            ISalretSet = "0";
            cmd.Parameters.AddWithValue("@IsQtyalret", ISalretSet);
            cmd.Parameters.AddWithValue("@OferinQty", "No");
            cmd.Parameters.AddWithValue("@Ingredient", "");
            cmd.Parameters.AddWithValue("@batchNo", "");
            string AlretunderpointorN;
            AlretunderpointorN = "0";
            cmd.Parameters.AddWithValue("@UnderAlret", AlretunderpointorN);


            byte[] imageSt = null;
            // When there is no image, the parameter is created with the explicit Image type so the
            // database gets a typed null; otherwise the image is serialized in its original
            // format.
            if (pictureBox1.Image == null)
            {
                var parameter = new SqlParameter("@PImage", SqlDbType.Image);
                parameter.Value = DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                pictureBox1.Image.Save(ms, pictureBox1.Image.RawFormat);
                imageSt = ms.GetBuffer();
                ms.Close();
                cmd.Parameters.AddWithValue("@PImage", imageSt);
            }


            cmd.Parameters.AddWithValue("@IsUseweighingscalebarcode", "0");
            byte[] imageSt2 = null;
            // The second image parameter repeats the same check on the same picture box, so both
            // image columns receive identical data or both receive null.
            if (pictureBox1.Image == null)
            {
                var parameter = new SqlParameter("@Secondimage", SqlDbType.Image);
                parameter.Value = DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                pictureBox1.Image.Save(ms, pictureBox1.Image.RawFormat);
                imageSt2 = ms.GetBuffer();
                ms.Close();
                cmd.Parameters.AddWithValue("@Secondimage", imageSt2);
            }
        }

        /// <summary>
        /// "Add to POS" button: the same validation, barcode and save steps as Save, but it
        /// publishes the barcode through the public property and closes instead of clearing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (isvalidforadd())
            {
                if (BarcodetextBox.Text == string.Empty)
                {
                    GenrateUniqBarcodeno();
                }
                // The barcode is captured before saving, so it already holds the generated value
                // even if a save call later throws.
                barcode = BarcodetextBox.Text;
                SaveProcustDetilsinDB();
                SaveStockInfo();

                Close();
            }

        }

        /// <summary>
        /// Physical key presses in the sale price box are filtered by the shared Ristriction
        /// helper. The on-screen keys set Text directly and do not raise KeyPress, so they bypass
        /// this filter.
        /// </summary>
        private void SaletextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
           Ristriction.NumberwithDecimal(sender, e);
        }

        private void ProductIDtextBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void Qbutton_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);

        }

        private void W_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void E_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void R_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void T_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);

        }

        private void Y_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void U_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void I_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void o_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void A_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void S_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void D_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void F_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void G_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void H_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void J_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void K_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void L_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void Z_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void X_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void C_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void V_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void B_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void N_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void M_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button11_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends a space to the target box and gives it focus back; a text box must have been
        /// entered first.
        /// </summary>
        private void Space_Click(object sender, EventArgs e)
        {
            ActiveControle.Text += " ";
            ActiveControle.Focus();
        }


        /// <summary>
        /// Adds a decimal point only when none is present yet, for example "12" becomes "12." while
        /// "12.5" stays unchanged.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            #region dot
            if (ActiveControle.Text.Contains("."))
            {
                return;
            }

            else
            {
                ActiveControle.Text += ".";
            }
            #endregion
        }

        private void Backbutton4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the last character; empty text stays empty.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string a = ActiveControle.Text;
            if (a.Length >= 1)
            {
                a = a.Substring(0, a.Length - 1);
            }
            else
            {
            }
            ActiveControle.Text = a;
        }




        /// <summary>
        /// Same single-dot rule as button9_Click.
        /// </summary>
        private void button9_Click_1(object sender, EventArgs e)
        {
            if (ActiveControle.Text.Contains("."))
            {
                return;
            }

            else
            {
                ActiveControle.Text += ".";
            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }
        /// <summary>
        /// Common handler for the on-screen keys: it appends the clicked button's caption to the
        /// target box, except a caption of "Space", which appends a space. Any exception, including
        /// the one raised when no text box has been entered yet, is swallowed, so the click does
        /// nothing.
        /// </summary>
        private void Sendbutntext(object sender)
        {
            try
            {
                Button b = (Button)sender;
                // Focus is returned to the target box before the text changes, so the key press
                // does not leave focus on the button.
                ActiveControle.Focus();
                if (b.Text == "Space")
                {
                    ActiveControle.Text = ActiveControle.Text + " ";
                }
                else
                {
                    ActiveControle.Text = ActiveControle.Text + b.Text;
                }

            }
            catch { }

        }
        private void button17_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button18_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }



        /// <summary>
        /// The Enter handlers of the three text boxes make the entered box the on-screen keyboard's
        /// target. Combo boxes are not tracked, so keys keep typing into the last text box.
        /// </summary>
        private void NametextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = ((Control)sender);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void SaletextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = ((Control)sender);
        }

        private void BarcodetextBox_Enter(object sender, EventArgs e)
        {
            ActiveControle = ((Control)sender);
        }

        private void GroupcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void NametextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the full product form modally. Nothing in this form is refreshed when it closes.
        /// </summary>
        private void Addproductsdetailbutton_Click(object sender, EventArgs e)
        {
            var exit = new AddProduct();
            exit.ShowDialog();
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void Qbutton_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void W_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void E_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void R_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void T_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void Y_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void U_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void Keybordpanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void I_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void o_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void A_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void S_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void D_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void F_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void G_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void H_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void J_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void K_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void L_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void Z_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void X_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void C_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void V_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void B_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void N_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void M_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        private void button11_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        /// <summary>
        /// Caps toggle: it reads the Q key's caption as the current state and rewrites all 26
        /// letter captions, where button13 is the P key and the field o is the O key. If the Q
        /// caption is neither "Q" nor "q", nothing changes. The toggle button itself is created
        /// hidden.
        /// </summary>
        private void button12_Click_1(object sender, EventArgs e)
        {
            if (Qbutton.Text == "Q")
            {
                Qbutton.Text = "q";
                W.Text = "w";
                E.Text = "e";
                R.Text = "r";
                T.Text = "t";
                Y.Text = "y";
                U.Text = "u";
                I.Text = "i";
                o.Text = "o";
                button13.Text = "p";
                A.Text = "a";
                S.Text = "s";
                D.Text = "d";
                F.Text = "f";
                G.Text = "g";
                H.Text = "h";
                J.Text = "j";
                K.Text = "k";
                L.Text = "l";
                Z.Text = "z";
                X.Text = "x";
                C.Text = "c";
                V.Text = "v";
                B.Text = "b";
                N.Text = "n";
                M.Text = "m";

            }

            else if (Qbutton.Text == "q")
            {
                Qbutton.Text = "Q";
                W.Text = "W";
                E.Text = "E";
                R.Text = "R";
                T.Text = "T";
                Y.Text = "Y";
                U.Text = "U";
                I.Text = "I";
                o.Text = "O";
                button13.Text = "P";
                A.Text = "A";
                S.Text = "S";
                D.Text = "D";
                F.Text = "F";
                G.Text = "G";
                H.Text = "H";
                J.Text = "J";
                K.Text = "K";
                L.Text = "L";
                Z.Text = "Z";
                X.Text = "X";
                C.Text = "C";
                V.Text = "V";
                B.Text = "B";
                N.Text = "N";
                M.Text = "M";
            }

        }



        private void Space_Click_1(object sender, EventArgs e)
        {
            Sendbutntext(sender);
        }

        /// <summary>
        /// Backspace key: text longer than one character loses its last character, and one or zero
        /// characters become empty, for example "ab" becomes "a" and "a" becomes "". A text box
        /// must have been entered first.
        /// </summary>
        private void Backbutton4_Click_1(object sender, EventArgs e)
        {
            
            string a = ActiveControle.Text;
            if (a.Length > 1)
            {
                ActiveControle.Text = a.Substring(0, a.Length - 1);
            }
            else
            {
                ActiveControle.Text = "";
            }
        }

        private void SaletextBox_EnabledChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// "Close" button: disposing the form also closes its window. The barcode property is left
        /// unset on this path.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires its events. The product ID box and picture
        /// box are hidden, and the keyboard panel holds ten digit keys, 26 letter keys, Caps,
        /// Space, Backspace and a dot key that appends "." through Sendbutntext without the
        /// single-dot rule.
        /// </summary>
        private void InitializeComponent()
        {
            ProductIDtextBox = new TextBox();
            label4 = new Label();
            NametextBox = new TextBox();
            CategorycomboBox = new ComboBox();
            label5 = new Label();
            BarcodetextBox = new TextBox();
            label1 = new Label();
            SaletextBox = new TextBox();
            label3 = new Label();
            button1 = new Button();
            button2 = new Button();
            pictureBox1 = new PictureBox();
            GroupcomboBox = new ComboBox();
            label27 = new Label();
            Addproductsdetailbutton = new Button();
            Keybordpanel = new Panel();
            button11 = new Button();
            Backbutton4 = new Button();
            Space = new Button();
            button12 = new Button();
            B = new Button();
            N = new Button();
            M = new Button();
            V = new Button();
            Z = new Button();
            X = new Button();
            C = new Button();
            button13 = new Button();
            U = new Button();
            I = new Button();
            o = new Button();
            Y = new Button();
            W = new Button();
            E = new Button();
            R = new Button();
            T = new Button();
            Qbutton = new Button();
            H = new Button();
            J = new Button();
            K = new Button();
            L = new Button();
            G = new Button();
            A = new Button();
            S = new Button();
            D = new Button();
            F = new Button();
            btn0 = new Button();
            btn9 = new Button();
            btn8 = new Button();
            btn5 = new Button();
            btn7 = new Button();
            btn6 = new Button();
            btn3 = new Button();
            btn2 = new Button();
            btn4 = new Button();
            btn1 = new Button();
            button3 = new Button();
            ((ISupportInitialize)pictureBox1).BeginInit();
            Keybordpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProductIDtextBox
            // 
            ProductIDtextBox.Font = new Font("Microsoft Sans Serif", 12F);
            ProductIDtextBox.Location = new Point(12, 32);
            ProductIDtextBox.Name = "ProductIDtextBox";
            ProductIDtextBox.ReadOnly = true;
            ProductIDtextBox.Size = new Size(10, 26);
            ProductIDtextBox.TabIndex = 3;
            ProductIDtextBox.Visible = false;
            ProductIDtextBox.TextChanged += ProductIDtextBox_TextChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(53, 12);
            label4.Name = "label4";
            label4.Size = new Size(93, 33);
            label4.TabIndex = 4;
            label4.Text = "Name";
            // 
            // NametextBox
            // 
            NametextBox.Font = new Font("Microsoft Sans Serif", 21.75F);
            NametextBox.Location = new Point(158, 12);
            NametextBox.Multiline = true;
            NametextBox.Name = "NametextBox";
            NametextBox.Size = new Size(659, 85);
            NametextBox.TabIndex = 5;
            NametextBox.TextChanged += NametextBox_TextChanged;
            NametextBox.Enter += NametextBox_Enter;
            // 
            // CategorycomboBox
            // 
            CategorycomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            CategorycomboBox.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CategorycomboBox.FormattingEnabled = true;
            CategorycomboBox.Location = new Point(158, 164);
            CategorycomboBox.Name = "CategorycomboBox";
            CategorycomboBox.Size = new Size(355, 50);
            CategorycomboBox.TabIndex = 37;
            CategorycomboBox.SelectedIndexChanged += CategorycomboBox_SelectedIndexChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 21.75F);
            label5.Location = new Point(12, 170);
            label5.Name = "label5";
            label5.Size = new Size(133, 33);
            label5.TabIndex = 36;
            label5.Text = "Category";
            // 
            // BarcodetextBox
            // 
            BarcodetextBox.Font = new Font("Microsoft Sans Serif", 21.75F);
            BarcodetextBox.Location = new Point(158, 228);
            BarcodetextBox.Name = "BarcodetextBox";
            BarcodetextBox.Size = new Size(355, 40);
            BarcodetextBox.TabIndex = 43;
            BarcodetextBox.Enter += BarcodetextBox_Enter;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 21.75F);
            label1.Location = new Point(22, 230);
            label1.Name = "label1";
            label1.Size = new Size(123, 33);
            label1.TabIndex = 44;
            label1.Text = "Barcode";
            // 
            // SaletextBox
            // 
            SaletextBox.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SaletextBox.Location = new Point(158, 111);
            SaletextBox.Name = "SaletextBox";
            SaletextBox.Size = new Size(659, 47);
            SaletextBox.TabIndex = 74;
            SaletextBox.EnabledChanged += SaletextBox_EnabledChanged;
            SaletextBox.Enter += SaletextBox_Enter;
            SaletextBox.KeyPress += SaletextBox_KeyPress;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 21.75F);
            label3.Location = new Point(3, 117);
            label3.Name = "label3";
            label3.Size = new Size(148, 33);
            label3.TabIndex = 76;
            label3.Text = "Sale Price";
            // 
            // button1
            // 
            button1.BackColor = Color.Green;
            button1.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.White;
            button1.Location = new Point(671, 166);
            button1.Name = "button1";
            button1.Size = new Size(147, 85);
            button1.TabIndex = 77;
            button1.Text = "Save";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.BackColor = Color.Yellow;
            button2.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button2.Location = new Point(518, 164);
            button2.Name = "button2";
            button2.Size = new Size(147, 85);
            button2.TabIndex = 78;
            button2.Text = "Add to POS";
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(28, 61);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(100, 50);
            pictureBox1.TabIndex = 79;
            pictureBox1.TabStop = false;
            pictureBox1.Visible = false;
            // 
            // GroupcomboBox
            // 
            GroupcomboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            GroupcomboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            GroupcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            GroupcomboBox.Font = new Font("Microsoft Sans Serif", 27.75F);
            GroupcomboBox.FormattingEnabled = true;
            GroupcomboBox.Location = new Point(158, 278);
            GroupcomboBox.Name = "GroupcomboBox";
            GroupcomboBox.Size = new Size(355, 50);
            GroupcomboBox.TabIndex = 102;
            GroupcomboBox.SelectedIndexChanged += GroupcomboBox_SelectedIndexChanged;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new Font("Microsoft Sans Serif", 21.75F);
            label27.Location = new Point(22, 289);
            label27.Name = "label27";
            label27.Size = new Size(96, 33);
            label27.TabIndex = 101;
            label27.Text = "Group";
            // 
            // Addproductsdetailbutton
            // 
            Addproductsdetailbutton.BackColor = Color.Black;
            Addproductsdetailbutton.FlatStyle = FlatStyle.Flat;
            Addproductsdetailbutton.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Addproductsdetailbutton.ForeColor = Color.White;
            Addproductsdetailbutton.Location = new Point(520, 255);
            Addproductsdetailbutton.Name = "Addproductsdetailbutton";
            Addproductsdetailbutton.Size = new Size(147, 77);
            Addproductsdetailbutton.TabIndex = 103;
            Addproductsdetailbutton.Text = "Add Product\r\nDetail";
            Addproductsdetailbutton.UseVisualStyleBackColor = false;
            Addproductsdetailbutton.Click += Addproductsdetailbutton_Click;
            // 
            // Keybordpanel
            // 
            Keybordpanel.Anchor = AnchorStyles.None;
            Keybordpanel.BackColor = Color.FromArgb(170, 220, 225);
            Keybordpanel.Controls.Add(button11);
            Keybordpanel.Controls.Add(Backbutton4);
            Keybordpanel.Controls.Add(Space);
            Keybordpanel.Controls.Add(button12);
            Keybordpanel.Controls.Add(B);
            Keybordpanel.Controls.Add(N);
            Keybordpanel.Controls.Add(M);
            Keybordpanel.Controls.Add(V);
            Keybordpanel.Controls.Add(Z);
            Keybordpanel.Controls.Add(X);
            Keybordpanel.Controls.Add(C);
            Keybordpanel.Controls.Add(button13);
            Keybordpanel.Controls.Add(U);
            Keybordpanel.Controls.Add(I);
            Keybordpanel.Controls.Add(o);
            Keybordpanel.Controls.Add(Y);
            Keybordpanel.Controls.Add(W);
            Keybordpanel.Controls.Add(E);
            Keybordpanel.Controls.Add(R);
            Keybordpanel.Controls.Add(T);
            Keybordpanel.Controls.Add(Qbutton);
            Keybordpanel.Controls.Add(H);
            Keybordpanel.Controls.Add(J);
            Keybordpanel.Controls.Add(K);
            Keybordpanel.Controls.Add(L);
            Keybordpanel.Controls.Add(G);
            Keybordpanel.Controls.Add(A);
            Keybordpanel.Controls.Add(S);
            Keybordpanel.Controls.Add(D);
            Keybordpanel.Controls.Add(F);
            Keybordpanel.Controls.Add(btn0);
            Keybordpanel.Controls.Add(btn9);
            Keybordpanel.Controls.Add(btn8);
            Keybordpanel.Controls.Add(btn5);
            Keybordpanel.Controls.Add(btn7);
            Keybordpanel.Controls.Add(btn6);
            Keybordpanel.Controls.Add(btn3);
            Keybordpanel.Controls.Add(btn2);
            Keybordpanel.Controls.Add(btn4);
            Keybordpanel.Controls.Add(btn1);
            Keybordpanel.Location = new Point(2, 340);
            Keybordpanel.Margin = new Padding(2);
            Keybordpanel.Name = "Keybordpanel";
            Keybordpanel.Size = new Size(818, 251);
            Keybordpanel.TabIndex = 104;
            Keybordpanel.Paint += Keybordpanel_Paint;
            // 
            // button11
            // 
            button11.FlatAppearance.BorderSize = 0;
            button11.FlatStyle = FlatStyle.Popup;
            button11.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button11.ForeColor = Color.DarkGreen;
            button11.Location = new Point(730, 190);
            button11.Name = "button11";
            button11.Size = new Size(75, 55);
            button11.TabIndex = 98;
            button11.Text = ".";
            button11.UseVisualStyleBackColor = true;
            button11.Click += button11_Click_1;
            // 
            // Backbutton4
            // 
            Backbutton4.BackColor = Color.Yellow;
            Backbutton4.FlatAppearance.BorderSize = 0;
            Backbutton4.FlatStyle = FlatStyle.Popup;
            Backbutton4.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Backbutton4.Image = Properties.Resources.icons8_Left_24px;
            Backbutton4.Location = new Point(730, 126);
            Backbutton4.Name = "Backbutton4";
            Backbutton4.Size = new Size(75, 55);
            Backbutton4.TabIndex = 97;
            Backbutton4.UseVisualStyleBackColor = false;
            Backbutton4.Click += Backbutton4_Click_1;
            // 
            // Space
            // 
            Space.BackColor = Color.Green;
            Space.FlatAppearance.BorderSize = 0;
            Space.FlatStyle = FlatStyle.Popup;
            Space.Font = new Font("Verdana", 13.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Space.ForeColor = Color.White;
            Space.Location = new Point(652, 190);
            Space.Name = "Space";
            Space.Size = new Size(75, 55);
            Space.TabIndex = 96;
            Space.Text = "Space";
            Space.UseVisualStyleBackColor = false;
            Space.Click += Space_Click_1;
            // 
            // button12
            // 
            button12.FlatAppearance.BorderSize = 0;
            button12.FlatStyle = FlatStyle.Popup;
            button12.Font = new Font("Verdana", 16.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button12.ForeColor = Color.Red;
            button12.Location = new Point(8, 188);
            button12.Name = "button12";
            button12.Size = new Size(72, 55);
            button12.TabIndex = 95;
            button12.Text = "Caps";
            button12.UseVisualStyleBackColor = true;
            button12.Visible = false;
            button12.Click += button12_Click_1;
            // 
            // B
            // 
            B.BackColor = Color.White;
            B.FlatAppearance.BorderSize = 0;
            B.FlatStyle = FlatStyle.Popup;
            B.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            B.Location = new Point(410, 188);
            B.Name = "B";
            B.Size = new Size(75, 55);
            B.TabIndex = 94;
            B.Text = "B";
            B.UseVisualStyleBackColor = false;
            B.Click += B_Click_1;
            // 
            // N
            // 
            N.BackColor = Color.White;
            N.FlatAppearance.BorderSize = 0;
            N.FlatStyle = FlatStyle.Popup;
            N.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            N.Location = new Point(490, 188);
            N.Name = "N";
            N.Size = new Size(75, 55);
            N.TabIndex = 93;
            N.Text = "N";
            N.UseVisualStyleBackColor = false;
            N.Click += N_Click_1;
            // 
            // M
            // 
            M.BackColor = Color.White;
            M.FlatAppearance.BorderSize = 0;
            M.FlatStyle = FlatStyle.Popup;
            M.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            M.Location = new Point(572, 188);
            M.Name = "M";
            M.Size = new Size(75, 55);
            M.TabIndex = 92;
            M.Text = "M";
            M.UseVisualStyleBackColor = false;
            M.Click += M_Click_1;
            // 
            // V
            // 
            V.BackColor = Color.White;
            V.FlatAppearance.BorderSize = 0;
            V.FlatStyle = FlatStyle.Popup;
            V.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            V.Location = new Point(332, 188);
            V.Name = "V";
            V.Size = new Size(75, 55);
            V.TabIndex = 91;
            V.Text = "V";
            V.UseVisualStyleBackColor = false;
            V.Click += V_Click_1;
            // 
            // Z
            // 
            Z.BackColor = Color.White;
            Z.FlatAppearance.BorderSize = 0;
            Z.FlatStyle = FlatStyle.Popup;
            Z.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Z.Location = new Point(88, 188);
            Z.Name = "Z";
            Z.Size = new Size(75, 55);
            Z.TabIndex = 90;
            Z.Text = "Z";
            Z.UseVisualStyleBackColor = false;
            Z.Click += Z_Click_1;
            // 
            // X
            // 
            X.BackColor = Color.White;
            X.FlatAppearance.BorderSize = 0;
            X.FlatStyle = FlatStyle.Popup;
            X.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            X.Location = new Point(170, 188);
            X.Name = "X";
            X.Size = new Size(75, 55);
            X.TabIndex = 89;
            X.Text = "X";
            X.UseVisualStyleBackColor = false;
            X.Click += X_Click_1;
            // 
            // C
            // 
            C.BackColor = Color.White;
            C.FlatAppearance.BorderSize = 0;
            C.FlatStyle = FlatStyle.Popup;
            C.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            C.Location = new Point(250, 188);
            C.Name = "C";
            C.Size = new Size(75, 55);
            C.TabIndex = 88;
            C.Text = "C";
            C.UseVisualStyleBackColor = false;
            C.Click += C_Click_1;
            // 
            // button13
            // 
            button13.BackColor = Color.White;
            button13.FlatAppearance.BorderSize = 0;
            button13.FlatStyle = FlatStyle.Popup;
            button13.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button13.Location = new Point(730, 65);
            button13.Name = "button13";
            button13.Size = new Size(75, 55);
            button13.TabIndex = 87;
            button13.Text = "P";
            button13.UseVisualStyleBackColor = false;
            button13.Click += button13_Click;
            // 
            // U
            // 
            U.BackColor = Color.White;
            U.FlatAppearance.BorderSize = 0;
            U.FlatStyle = FlatStyle.Popup;
            U.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            U.Location = new Point(488, 65);
            U.Name = "U";
            U.Size = new Size(75, 55);
            U.TabIndex = 86;
            U.Text = "U";
            U.UseVisualStyleBackColor = false;
            U.Click += U_Click_1;
            // 
            // I
            // 
            I.BackColor = Color.White;
            I.FlatAppearance.BorderSize = 0;
            I.FlatStyle = FlatStyle.Popup;
            I.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            I.Location = new Point(568, 65);
            I.Name = "I";
            I.Size = new Size(75, 55);
            I.TabIndex = 85;
            I.Text = "I";
            I.UseVisualStyleBackColor = false;
            I.Click += I_Click_1;
            // 
            // o
            // 
            o.BackColor = Color.White;
            o.FlatAppearance.BorderSize = 0;
            o.FlatStyle = FlatStyle.Popup;
            o.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            o.Location = new Point(650, 65);
            o.Name = "o";
            o.Size = new Size(75, 55);
            o.TabIndex = 84;
            o.Text = "O";
            o.UseVisualStyleBackColor = false;
            o.Click += o_Click_1;
            // 
            // Y
            // 
            Y.BackColor = Color.White;
            Y.FlatAppearance.BorderSize = 0;
            Y.FlatStyle = FlatStyle.Popup;
            Y.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Y.Location = new Point(410, 65);
            Y.Name = "Y";
            Y.Size = new Size(75, 55);
            Y.TabIndex = 83;
            Y.Text = "Y";
            Y.UseVisualStyleBackColor = false;
            Y.Click += Y_Click_1;
            // 
            // W
            // 
            W.BackColor = Color.White;
            W.FlatAppearance.BorderSize = 0;
            W.FlatStyle = FlatStyle.Popup;
            W.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            W.Location = new Point(86, 65);
            W.Name = "W";
            W.Size = new Size(75, 55);
            W.TabIndex = 82;
            W.Text = "W";
            W.UseVisualStyleBackColor = false;
            W.Click += W_Click_1;
            // 
            // E
            // 
            E.BackColor = Color.White;
            E.FlatAppearance.BorderSize = 0;
            E.FlatStyle = FlatStyle.Popup;
            E.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            E.Location = new Point(166, 65);
            E.Name = "E";
            E.Size = new Size(75, 55);
            E.TabIndex = 81;
            E.Text = "E";
            E.UseVisualStyleBackColor = false;
            E.Click += E_Click_1;
            // 
            // R
            // 
            R.BackColor = Color.White;
            R.FlatAppearance.BorderSize = 0;
            R.FlatStyle = FlatStyle.Popup;
            R.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            R.Location = new Point(248, 65);
            R.Name = "R";
            R.Size = new Size(75, 55);
            R.TabIndex = 80;
            R.Text = "R";
            R.UseVisualStyleBackColor = false;
            R.Click += R_Click_1;
            // 
            // T
            // 
            T.BackColor = Color.White;
            T.FlatAppearance.BorderSize = 0;
            T.FlatStyle = FlatStyle.Popup;
            T.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            T.Location = new Point(328, 65);
            T.Name = "T";
            T.Size = new Size(75, 55);
            T.TabIndex = 79;
            T.Text = "T";
            T.UseVisualStyleBackColor = false;
            T.Click += T_Click_1;
            // 
            // Qbutton
            // 
            Qbutton.BackColor = Color.White;
            Qbutton.FlatAppearance.BorderSize = 0;
            Qbutton.FlatStyle = FlatStyle.Popup;
            Qbutton.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Qbutton.Location = new Point(8, 65);
            Qbutton.Name = "Qbutton";
            Qbutton.Size = new Size(75, 55);
            Qbutton.TabIndex = 78;
            Qbutton.Text = "Q";
            Qbutton.UseVisualStyleBackColor = false;
            Qbutton.Click += Qbutton_Click_1;
            // 
            // H
            // 
            H.BackColor = Color.White;
            H.FlatAppearance.BorderSize = 0;
            H.FlatStyle = FlatStyle.Popup;
            H.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            H.Location = new Point(410, 126);
            H.Name = "H";
            H.Size = new Size(75, 55);
            H.TabIndex = 77;
            H.Text = "H";
            H.UseVisualStyleBackColor = false;
            H.Click += H_Click_1;
            // 
            // J
            // 
            J.BackColor = Color.White;
            J.FlatAppearance.BorderSize = 0;
            J.FlatStyle = FlatStyle.Popup;
            J.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            J.Location = new Point(490, 126);
            J.Name = "J";
            J.Size = new Size(75, 55);
            J.TabIndex = 76;
            J.Text = "J";
            J.UseVisualStyleBackColor = false;
            J.Click += J_Click_1;
            // 
            // K
            // 
            K.BackColor = Color.White;
            K.FlatAppearance.BorderSize = 0;
            K.FlatStyle = FlatStyle.Popup;
            K.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            K.Location = new Point(572, 126);
            K.Name = "K";
            K.Size = new Size(75, 55);
            K.TabIndex = 75;
            K.Text = "K";
            K.UseVisualStyleBackColor = false;
            K.Click += K_Click_1;
            // 
            // L
            // 
            L.BackColor = Color.White;
            L.FlatAppearance.BorderSize = 0;
            L.FlatStyle = FlatStyle.Popup;
            L.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            L.Location = new Point(652, 126);
            L.Name = "L";
            L.Size = new Size(75, 55);
            L.TabIndex = 74;
            L.Text = "L";
            L.UseVisualStyleBackColor = false;
            L.Click += L_Click_1;
            // 
            // G
            // 
            G.BackColor = Color.White;
            G.FlatAppearance.BorderSize = 0;
            G.FlatStyle = FlatStyle.Popup;
            G.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            G.Location = new Point(332, 126);
            G.Name = "G";
            G.Size = new Size(75, 55);
            G.TabIndex = 73;
            G.Text = "G";
            G.UseVisualStyleBackColor = false;
            G.Click += G_Click_1;
            // 
            // A
            // 
            A.BackColor = Color.White;
            A.FlatAppearance.BorderSize = 0;
            A.FlatStyle = FlatStyle.Popup;
            A.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            A.Location = new Point(8, 126);
            A.Name = "A";
            A.Size = new Size(75, 55);
            A.TabIndex = 72;
            A.Text = "A";
            A.UseVisualStyleBackColor = false;
            A.Click += A_Click_1;
            // 
            // S
            // 
            S.BackColor = Color.White;
            S.FlatAppearance.BorderSize = 0;
            S.FlatStyle = FlatStyle.Popup;
            S.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            S.Location = new Point(88, 126);
            S.Name = "S";
            S.Size = new Size(75, 55);
            S.TabIndex = 71;
            S.Text = "S";
            S.UseVisualStyleBackColor = false;
            S.Click += S_Click_1;
            // 
            // D
            // 
            D.BackColor = Color.White;
            D.FlatAppearance.BorderSize = 0;
            D.FlatStyle = FlatStyle.Popup;
            D.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            D.Location = new Point(170, 126);
            D.Name = "D";
            D.Size = new Size(75, 55);
            D.TabIndex = 70;
            D.Text = "D";
            D.UseVisualStyleBackColor = false;
            D.Click += D_Click_1;
            // 
            // F
            // 
            F.BackColor = Color.White;
            F.FlatAppearance.BorderSize = 0;
            F.FlatStyle = FlatStyle.Popup;
            F.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            F.Location = new Point(250, 126);
            F.Name = "F";
            F.Size = new Size(75, 55);
            F.TabIndex = 69;
            F.Text = "F";
            F.UseVisualStyleBackColor = false;
            F.Click += F_Click_1;
            // 
            // btn0
            // 
            btn0.BackColor = Color.Red;
            btn0.FlatAppearance.BorderSize = 0;
            btn0.FlatStyle = FlatStyle.Popup;
            btn0.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn0.ForeColor = Color.White;
            btn0.Location = new Point(730, 3);
            btn0.Name = "btn0";
            btn0.Size = new Size(75, 55);
            btn0.TabIndex = 60;
            btn0.Text = "0";
            btn0.UseVisualStyleBackColor = false;
            btn0.Click += btn0_Click;
            // 
            // btn9
            // 
            btn9.BackColor = Color.Red;
            btn9.FlatAppearance.BorderSize = 0;
            btn9.FlatStyle = FlatStyle.Popup;
            btn9.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn9.ForeColor = Color.White;
            btn9.Location = new Point(650, 3);
            btn9.Name = "btn9";
            btn9.Size = new Size(75, 55);
            btn9.TabIndex = 59;
            btn9.Text = "9";
            btn9.UseVisualStyleBackColor = false;
            btn9.Click += btn9_Click;
            // 
            // btn8
            // 
            btn8.BackColor = Color.Red;
            btn8.FlatAppearance.BorderSize = 0;
            btn8.FlatStyle = FlatStyle.Popup;
            btn8.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn8.ForeColor = Color.White;
            btn8.Location = new Point(569, 3);
            btn8.Name = "btn8";
            btn8.Size = new Size(75, 55);
            btn8.TabIndex = 58;
            btn8.Text = "8";
            btn8.UseVisualStyleBackColor = false;
            btn8.Click += btn8_Click;
            // 
            // btn5
            // 
            btn5.BackColor = Color.Red;
            btn5.FlatAppearance.BorderSize = 0;
            btn5.FlatStyle = FlatStyle.Popup;
            btn5.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn5.ForeColor = Color.White;
            btn5.Location = new Point(328, 3);
            btn5.Name = "btn5";
            btn5.Size = new Size(75, 55);
            btn5.TabIndex = 57;
            btn5.Text = "5";
            btn5.UseVisualStyleBackColor = false;
            btn5.Click += btn5_Click;
            // 
            // btn7
            // 
            btn7.BackColor = Color.Red;
            btn7.FlatAppearance.BorderSize = 0;
            btn7.FlatStyle = FlatStyle.Popup;
            btn7.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn7.ForeColor = Color.White;
            btn7.Location = new Point(489, 3);
            btn7.Name = "btn7";
            btn7.Size = new Size(75, 55);
            btn7.TabIndex = 56;
            btn7.Text = "7";
            btn7.UseVisualStyleBackColor = false;
            btn7.Click += btn7_Click;
            // 
            // btn6
            // 
            btn6.BackColor = Color.Red;
            btn6.FlatAppearance.BorderSize = 0;
            btn6.FlatStyle = FlatStyle.Popup;
            btn6.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn6.ForeColor = Color.White;
            btn6.Location = new Point(409, 3);
            btn6.Name = "btn6";
            btn6.Size = new Size(75, 55);
            btn6.TabIndex = 55;
            btn6.Text = "6";
            btn6.UseVisualStyleBackColor = false;
            btn6.Click += btn6_Click;
            // 
            // btn3
            // 
            btn3.BackColor = Color.Red;
            btn3.FlatAppearance.BorderSize = 0;
            btn3.FlatStyle = FlatStyle.Popup;
            btn3.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn3.ForeColor = Color.White;
            btn3.Location = new Point(168, 3);
            btn3.Name = "btn3";
            btn3.Size = new Size(75, 55);
            btn3.TabIndex = 54;
            btn3.Text = "3";
            btn3.UseVisualStyleBackColor = false;
            btn3.Click += btn3_Click;
            // 
            // btn2
            // 
            btn2.BackColor = Color.Red;
            btn2.FlatAppearance.BorderSize = 0;
            btn2.FlatStyle = FlatStyle.Popup;
            btn2.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn2.ForeColor = Color.White;
            btn2.Location = new Point(88, 3);
            btn2.Name = "btn2";
            btn2.Size = new Size(75, 55);
            btn2.TabIndex = 53;
            btn2.Text = "2";
            btn2.UseVisualStyleBackColor = false;
            btn2.Click += btn2_Click;
            // 
            // btn4
            // 
            btn4.BackColor = Color.Red;
            btn4.FlatAppearance.BorderSize = 0;
            btn4.FlatStyle = FlatStyle.Popup;
            btn4.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn4.ForeColor = Color.White;
            btn4.Location = new Point(248, 4);
            btn4.Name = "btn4";
            btn4.RightToLeft = RightToLeft.No;
            btn4.Size = new Size(75, 55);
            btn4.TabIndex = 52;
            btn4.Text = "4";
            btn4.UseVisualStyleBackColor = false;
            btn4.Click += btn4_Click;
            // 
            // btn1
            // 
            btn1.BackColor = Color.Red;
            btn1.FlatAppearance.BorderSize = 0;
            btn1.FlatStyle = FlatStyle.Popup;
            btn1.Font = new Font("Verdana", 27.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btn1.ForeColor = Color.White;
            btn1.Location = new Point(8, 3);
            btn1.Name = "btn1";
            btn1.Size = new Size(75, 55);
            btn1.TabIndex = 51;
            btn1.Text = "1";
            btn1.UseVisualStyleBackColor = false;
            btn1.Click += btn1_Click;
            // 
            // button3
            // 
            button3.BackColor = Color.Red;
            button3.FlatStyle = FlatStyle.Flat;
            button3.Font = new Font("Microsoft Sans Serif", 27.75F, FontStyle.Bold);
            button3.ForeColor = Color.White;
            button3.Location = new Point(673, 255);
            button3.Name = "button3";
            button3.Size = new Size(147, 77);
            button3.TabIndex = 105;
            button3.Text = "Close";
            button3.UseVisualStyleBackColor = false;
            button3.Click += button3_Click_1;
            // 
            // AddQuick_Producst
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(819, 595);
            this.Controls.Add(button3);
            this.Controls.Add(Keybordpanel);
            this.Controls.Add(Addproductsdetailbutton);
            this.Controls.Add(GroupcomboBox);
            this.Controls.Add(label27);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(button2);
            this.Controls.Add(button1);
            this.Controls.Add(label3);
            this.Controls.Add(SaletextBox);
            this.Controls.Add(label1);
            this.Controls.Add(BarcodetextBox);
            this.Controls.Add(CategorycomboBox);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(NametextBox);
            this.Controls.Add(ProductIDtextBox);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddQuick_Producst";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Product";
            this.Load += AddQuick_Producst_Load;
            ((ISupportInitialize)pictureBox1).EndInit();
            Keybordpanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
