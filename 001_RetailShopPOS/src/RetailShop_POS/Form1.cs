/*
 * Runs the point-of-sale window. The load handler reads static settings and employee-role flags
 * and uses them to show, hide, resize or relabel controls. It then fills the clock labels, starts
 * the timer, builds the category buttons, picks the bill number and shows the held-bill count.
 * When configured, it also starts caller ID, translates the labels, opens a customer display on a
 * second screen and starts polling for online orders. The many private fields hold the state of
 * the sale in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using RetailShop_POS.GernalClasses;
using RestSharp;
using RestSharp.Authenticators;
using melneDex.Moodels;
using Twilio;
using System.Threading;
using melneDex;
using WeightScale;
using RetailShop_POS.ReportingClass;
using System.Data.OleDb;
using Tulpep.NotificationWindow;
using System.Data;
using Newtonsoft.Json;
using System.IO.Ports;
using Newtonsoft.Json.Linq;
using Zen.Barcode;

namespace RetailShop_POS
{
    public partial class Form1 : Form
    {
        string previosminuts;
        string printcaptipnameforProductlistprint;
        string pronameforlabelonproduct;
        string proremarks;
        string Othertypeofbill;
        bool HoldState;
        Point p=new Point();
        bool Printfulpage=false;
        bool iscashbill, isCreditbill,iscardbill;
        string DateofOrder, Timeoforder, LastSrloginlogout;
        string lastloginEmName;
        string lastloginemId, LastloginDate, LastLoginTime, LastLogoutDateime, LastLogoutTime, workinghours;
        public string CustmID { get; set; }
        string custmnerNumber;
        public string unholdbilno{get; set; }
        string Noofbill, BillAmount, paidamount, Creditamount, TotalNoofCashbill, TotalnoofCreditbill, TotalCashPayment, TotalCardPayment;
        string recevieableamountafterdis;
        string Refunbilnoveriable;
        public string CustomName { get; set; }
        bool Refundbill;
        string CID;
        public string disamunt { get; set; }
        Control ActiveControle;
        string disreasonlbl = "";
        string disreasonid = "";
        DataTable PromotionDT= new DataTable();
        string catname, subcatforproduct, Getsaleditemsr,focusdtextboxname;
        SerialPort serialPort;
        string TotalAmountBeforeReund;
        double change;
        bool isrefunqty;
        string refundGetSID;
        double RefundQty;
        bool iscardpayment;
        int row;
        bool printbillagainanadagain;
        bool filrefundOrNot;
        bool printrefunbill;
        string PriceInDiscount;
        bool isofer;
        Related_Product_details rp;
        bool addrelatedpro;
        string time="";
        string amountstatus="";
        TextBox focusedControl;
        int pointer;
        CustomerDisplay cs;
        string producstidforProducstinfo;
        bool useforlondrypayment=true;
        bool Notsendtokitchenbecusalredyprinted=true;
        bool notprintproforboxbecsitssendfomunhold = true;
        string SelectedCompanyName = "";
        List<CompanyList> _companyList = new List<CompanyList>();
        bool YesitsCreditBill;
        string crediorSupplierName;
        string CollectionorTakeway = "";
        string phone = "";
        string Area = "";
        string city = "";
        string street = "";
        string Lastname = "";
        string House = "";
        string dateofdelivry = " ";
        string Timeofdelivry = " ";
        string  Taxforedit;
        bool refunbilwithcash;
        string _barcode, _proname, _Price, _Size, _color;
        string vouchercardno;
        bool isusevoucher;
        int i = 0;
        bool isemployeeselected = false;

        #region Customer Display Code  
        CustomBillCls custmbil = new CustomBillCls();
        List<SaledItemsCls> _List = new List<SaledItemsCls>();
        int[] buffer = new int[255];
        string promotionID = "";
        #endregion
        List<APIIntegrsation.Product> pro = new List<APIIntegrsation.Product>();

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Panel Numlockpanel;
        private Button button20, button21, button22, button23;
        private Button button16, button17, button18, button19;
        private Button button12, button13, button14, button15;
        private Button Recivedbutton, button9, button10, button11;
        private Button button3, button6, Cashbutton, button5, button4, Cardbutton2;
        private TextBox AddItemwithsalepricetextBox;
        private Panel CasCardButtonpanel;
        private Panel panel3;
        private DataGridView dataGridView1;
        private Panel panel7, panel6;
        private TextBox BarcodeseachtextBox;
        private Label label3;
        private TextBox QtytextBox;
        private Label label1;
        private Panel panel5, panel2, panel9;
        private Button button25, button24, Customerbutton, HoldBillbutton, Printbutton2;
        private Label label2, label6, Countrowslabel;
        private Panel panel12, Categorypanel, panel15;
        private Button dowscrolcategortbutton, upsecrolcategorybutto, MiscVATbutton, MisNonVatbutton;
        private Label timelabel, datelabel;
        private System.Windows.Forms.Timer timer1;
        private Panel panel18, panel22;
        private Label label15, label16;
        private Panel panel21;
        private Button Logoutbutton;
        private TextBox BillNotextBox, TotaltextBox, discamounttextBox, SubTotaltextBox;
        private Label Cnamelabel, label5;
        private TextBox PaidtextBox;
        private DateTimePicker dateTimePicker1;
        private Button button26, button30, button29, button28, button8, Subqtybutton, addqtybutton;
        public TextBox discpercentagetextBox;
        private Label CIDlabel;
        private Button Creditbutton;
        private Label Pcreditlabel, label4, Emidlabel, label9, label27;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Panel panel8, panel4;
        private Button Unholdbutton;
        private PrintDocument printDocument2;
        private PrintPreviewDialog printPreviewDialog2;
        private Label Savebilllabel;
        private Button button27, Refundbutton2;
        private PrintDocument printDocument3;
        private PrintPreviewDialog printPreviewDialog3;
        private Button Addprobutton, Groupsbutton2, OnlineOrderbutton, Orderlistbutton40;
        private Button Dineinbutton33, Collectionbutton, TakeAwybutton, Deliverybutton41;
        private PictureBox BottombarcodepictureBox;
        private Label Creditlimtlabel10, CustmDiscountlabel10;
        private Button Bookingbutton, Opentablebutton;
        private Panel numariccodepanel;
        private Button button50;
        private Panel panel14;
        private Button button51, button2, button7, button33, button40, button41, button42, button43;
        private Button button45, button46, button47, button48, button49;
        private Button Otherbutton52, discountbutton, button53;
        private Label label7;
        private Button button55;
        private Label Secondcrncylabel;
        private Button button54, Printfulpagebutton2;
        private TextBox RefundbilnotextBox;
        private Button Printreciptbutton, NewSalenoprintbutton, Payoutbutton;
        private PrintDocument SlipforBoxprintDocument4;
        private Label CustomerPointslabel, label8;
        private GroupBox groupBox1;
        private TextBox MenucodetextBox;
        private Button SearchMenucodebutton;
        private PrintDocument printDocumentProducts;
        private TextBox TokenNotextBox;
        private Label Remarkslabel;
        private Button CardMulticompanybutton, CashMulticompanybutton, loyltybutton, VoidinKISOKbutton;
        private Panel loyaltyvoidpanel;
        private Button OrderNowbutton;
        private TextBox VatTaxtBoxtextBox;
        private Button button1;
        private DateTimePicker delivrydatedateTimePicker;
        private Button laundryorderbutton;
        private Panel Loundarypanel;
        private Button button44, button32, button31, tinningbutton;
        private PrintDocument BarcodeprintDocument;
        private PictureBox BarcodeproductspictureBox;
        private Button PrintBarcodeAllbutton, Infobutton, button34;
        private FlowLayoutPanel CategoryflowLayoutPanel;
        private Button Onlineorderingbutton35;
        private System.ComponentModel.BackgroundWorker FetchOnlineordersbackgroundWorker;
        private System.Windows.Forms.Timer Onlineordertimer;
        private Label CallerIDCustomernumberlabel;
        private Button Rejectbutton, Acceptbutton, SearchProductbutton35, UseVoucherbutton;
        private Label changelabel13;
        private Panel PrintButtonpanel;
        private Label Paidlabel14, Amountlabel13, label12, label11, changeValuelabel, label10, Changelabel;
        private Button button35, Employeelistbutton, Printlabelbutton, button36;
        private Label qtylabel;
        #endregion

        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Overridden so that every window handle created for this form gets one extra extended
        /// style bit. The getter starts from the base parameters and ORs the bit in, so every style
        /// the base class set is kept. Because the value is read when the handle is created,
        /// changing it later has no effect on a form that is already shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #region ALL Methods
        private void panel13_Paint(object sender, PaintEventArgs e)
        {
            
        }

      
        /// <summary>
        /// Writes a fixed text into the barcode box and remembers the box that received focus. The
        /// sender is cast directly, so this handler must only be attached to TextBox controls; any
        /// other sender would throw InvalidCastException.
        /// </summary>
        private void BarcodeseachtextBox_GotFocus(object sender, EventArgs e)
        {
            BarcodeseachtextBox.Text = "its focusd";
            focusedControl = (TextBox)sender;
        }

        private void button39_Click(object sender, EventArgs e)
        {
        
        }
        /// <summary>
        /// Startup order matters here: the company labels are set first, then kiosk mode may
        /// overwrite them, then role and setting rules run, then the language pass relabels
        /// buttons. Each later step can undo a visibility or text change made by an earlier one.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

            label9.Text = SystemSettings.SoftwareCompanyName;
            label27.Text = SystemSettings.SoftwareCompanyFooter;
            label10.Text = SystemSettings.SoftwareCompanyName;
            // Role flags are compared with the exact string "Yes". Any other value, including
            // null, leaves the button with the visibility set in the designer rather than forcing
            // it hidden.
            if (Employee_Roles.CashDrawaccess == "Yes")
            {
                Recivedbutton.Visible = true;
            }
            if (Employee_Roles.Voidbill == "Yes")
            {
                button3.Visible = true;
            }
            // Only an exact "No" hides the four discount controls. Any other value keeps them as
            // designed, though kiosk mode hides three of them again.
            if (Employee_Roles.AllowdiscountonPOS == "No")
            {
                discountbutton.Visible = false; discpercentagetextBox.Visible = false;
                label5.Visible = false; discamounttextBox.Visible = false;
            }
            if (SystemSettings.currencyleftrightside == "Right")
            {
            }

            if (SystemSettings.POSlistbarcodeprint == "Yes")
            {
                PrintBarcodeAllbutton.Visible = true;
            }
            // The label size setting is expected as "height-width", for example "60-200", which
            // gives a picture box 60 high and 200 wide. Null and "No" skip resizing, as does any
            // value without a dash. Only the first two parts of the split are used. A non-numeric
            // part throws FormatException, and a value above 32767 overflows Int16.
            if(SystemSettings.labelhightandwidth!=null && SystemSettings.labelhightandwidth!="No")
            {
                if(SystemSettings.labelhightandwidth.Contains("-"))
                {
                    string hg = SystemSettings.labelhightandwidth.Split('-')[0];
                    string w = SystemSettings.labelhightandwidth.Split('-')[1];
                    BarcodeproductspictureBox.Height = Convert.ToInt16(hg);
                    BarcodeproductspictureBox.Width = Convert.ToInt16(w);                   
                    }
            }
            // Kiosk mode is computed once and reused further down. That later use re-hides buttons
            // that the role rules may have turned back on in between.
            bool iskiskokon = false;
            if (SystemSettings.isusekosik == "Yes")
            {
                iskiskokon = true;
            }
            if (iskiskokon)
            {
                hidethebutonandpanelforKISOK();
            }
            // The print button panel always gets this fixed size, whatever mode or settings apply.
            PrintButtonpanel.Height = 407;
            PrintButtonpanel.Width = 309;
         
            // Runs after the kiosk layout. As a result, a role that allows adding customers can
            // make Addprobutton visible again even in kiosk mode, until the kiosk check further
            // down hides it once more.
            ApplySystemSettingAndUserrole();
            if (SystemSettings.businesstype == "Laundary")
            {
                laundryorderbutton.Visible = true;
                delivrydatedateTimePicker.Value = DateTime.Now;

            }
            if (SystemSettings.IsTanningsystem == "Yes")
            {
                tinningbutton.Visible = true;
            }
            if (prolabelsettings.printprolabel == "Yes")
            {
                Printlabelbutton.Visible = true;
            }
            // The employee id shown here also filters the held-bill count below.
            Emidlabel.Text = ActiveEmployedetails.EmID;
            datelabel.Text = DateTime.Now.ToLongDateString();
            timelabel.Text = DateTime.Now.ToLongTimeString();
            // The clock labels are filled once right away so they are not blank until the timer
            // first ticks.
            timer1.Start();
            Makecategorybuttons();
         SelectBillNo();
            BarcodeseachtextBox.Focus();
            dateTimePicker1.Value = DateTime.Now;
            // The unhold button's caption is the number returned by the stored procedure for the
            // logged-in employee's held records. It therefore shows a count, not a word.
            Unholdbutton.Text = DbAccess.ReturnStringoneparameter("USP_Count_Noof_Holded_record", ActiveEmployedetails.EmID, "@Emid");

            if (SystemSettings.UsecallerID == "Yes")
            {
                CometCID();
             }
            // A second kiosk check, placed after ApplySystemSettingAndUserrole and the caller-ID
            // setup. It makes sure the online-order and add buttons stay hidden in kiosk mode
            // whatever the role flags switched on.
            if(iskiskokon)
            {
                OnlineOrderbutton.Visible = false;
                Addprobutton.Visible = false;
            }



            // Any language other than exactly "English" triggers the relabelling pass, which
            // overwrites the text of many buttons and labels set by the designer.
            if (ShoopinfoForReportscls.Language!="English")
            {
                SetLabelsValuesformultilanguage();
            }
            // The customer display is always created, but it is only shown when more than one
            // screen exists. Its location is set after Show, to the top-left corner of the second
            // screen's working area. With a single monitor the window stays created but hidden.
            cs = new CustomerDisplay();
            if (Screen.AllScreens.Length > 1)
            {
                cs.Show();
                cs.Location = Screen.AllScreens[1].WorkingArea.Location;
            }
           
            // The setting is compared with String.Empty. A null value is not equal to
            // String.Empty, so null also passes this test and starts polling. RunWorkerAsync is
            // called only here; calling it again while the worker is still busy would throw.
            if (SystemSettings.OnlineorderAPI != String.Empty)
            {
               Onlineordertimer.Start();
                Onlineorderingbutton35.Visible = true ;
                istrue = true;
                FetchOnlineordersbackgroundWorker.RunWorkerAsync();

            }
            // Runs last, after all layout and background work has been started.
            createdatatable();
        }
        /// <summary>
        /// Only delegates to SetPOSFormvalues, which does the actual relabelling.
        /// </summary>
        private void SetLabelsValuesformultilanguage()
        {
            SetPOSFormvalues();
        }
        /// <summary>
        /// Copies translated strings from the language class onto button and label captions. Each
        /// assignment simply replaces the current text, so the captions shown afterwards are
        /// whatever the language class holds at the moment this runs. Because it runs after the
        /// kiosk layout and the role rules, it changes text only and never visibility or size.
        /// </summary>
        private void SetPOSFormvalues()
        {
            TakeAwybutton.Text = melneDex.GernalClasses.POSLanguageClass.Takeaway;
            Collectionbutton.Text = melneDex.GernalClasses.POSLanguageClass.Collection;
            Dineinbutton33.Text = melneDex.GernalClasses.POSLanguageClass.Dinein;
            Deliverybutton41.Text = melneDex.GernalClasses.POSLanguageClass.Delivery;
            Opentablebutton.Text = melneDex.GernalClasses.POSLanguageClass.Tables;
            button51.Text = melneDex.GernalClasses.POSLanguageClass.Donenumpadbtn;
            button50.Text = melneDex.GernalClasses.POSLanguageClass.Clearnumpadbtn;
            Logoutbutton.Text = melneDex.GernalClasses.POSLanguageClass.Logoutbtn;
            Cnamelabel.Text = melneDex.GernalClasses.POSLanguageClass.CustomerNamelbl;
            label8.Text = melneDex.GernalClasses.POSLanguageClass.Pointslbl;
            label4.Text = melneDex.GernalClasses.POSLanguageClass.Balancelbl;
            OnlineOrderbutton.Text = melneDex.GernalClasses.POSLanguageClass.Remarkslbl;
            button53.Text = melneDex.GernalClasses.POSLanguageClass.Qtylbl;
            label3.Text = melneDex.GernalClasses.POSLanguageClass.barcodelbl;
            Addprobutton.Text = melneDex.GernalClasses.POSLanguageClass.Addbtn;
            Orderlistbutton40.Text = melneDex.GernalClasses.POSLanguageClass.OrderListbtn;
            Bookingbutton.Text = melneDex.GernalClasses.POSLanguageClass.Bookingbtn;
            Groupsbutton2.Text = melneDex.GernalClasses.POSLanguageClass.Groupbtn;
            SearchMenucodebutton.Text = melneDex.GernalClasses.POSLanguageClass.SKUADDbtn;
            groupBox1.Text = melneDex.GernalClasses.POSLanguageClass.MenucodeSkulbl;
            button26.Text = melneDex.GernalClasses.POSLanguageClass.Refreshbtn;
            MiscVATbutton.Text = melneDex.GernalClasses.POSLanguageClass.VATbtn;
            MisNonVatbutton.Text = melneDex.GernalClasses.POSLanguageClass.NONVATbtn;
            button16.Text = melneDex.GernalClasses.POSLanguageClass.BarcodeRemovebtn;
            button12.Text = melneDex.GernalClasses.POSLanguageClass.BKPbtn;
            Recivedbutton.Text = melneDex.GernalClasses.POSLanguageClass.DrawOpenbtn;
            button3.Text = melneDex.GernalClasses.POSLanguageClass.Voidbtn;
            VoidinKISOKbutton.Text = melneDex.GernalClasses.POSLanguageClass.VoidKioskbtn;
            OrderNowbutton.Text = melneDex.GernalClasses.POSLanguageClass.OrderNowpayoutKioskbtn;
            label2.Text = melneDex.GernalClasses.POSLanguageClass.Noofitemlbl;
            label6.Text = melneDex.GernalClasses.POSLanguageClass.Subtotallbl;
            discountbutton.Text = melneDex.GernalClasses.POSLanguageClass.Discountbutn;
            label7.Text = melneDex.GernalClasses.POSLanguageClass.Pricetendlbl;
            Cashbutton.Text = melneDex.GernalClasses.POSLanguageClass.Cashbtn;
            Cardbutton2.Text = melneDex.GernalClasses.POSLanguageClass.Cardbtn;
            Customerbutton.Text = melneDex.GernalClasses.POSLanguageClass.customerbtn;
            Payoutbutton.Text = melneDex.GernalClasses.POSLanguageClass.Payoutbtn;
            Refundbutton2.Text = melneDex.GernalClasses.POSLanguageClass.Refundbtn;
            Printbutton2.Text = melneDex.GernalClasses.POSLanguageClass.Lastreciptbtn;
            HoldBillbutton.Text = melneDex.GernalClasses.POSLanguageClass.Holdorderbtn;
            Creditbutton.Text = melneDex.GernalClasses.POSLanguageClass.Creditbtn;
            Otherbutton52.Text = melneDex.GernalClasses.POSLanguageClass.Otherbtn;
            button27.Text = melneDex.GernalClasses.POSLanguageClass.LoyaltycrdBtn;
            button51.Text = melneDex.GernalClasses.POSLanguageClass.Donenumpadbtn;
            button50.Text = melneDex.GernalClasses.POSLanguageClass.Clearnumpadbtn;
            Changelabel.Text = melneDex.GernalClasses.POSLanguageClass.Changelbl;
            Printfulpagebutton2.Text = melneDex.GernalClasses.POSLanguageClass.Fullpageinvoicebtn;
            button54.Text = melneDex.GernalClasses.POSLanguageClass.DrawOpenbtn;
            Printreciptbutton.Text = melneDex.GernalClasses.POSLanguageClass.Printbtn;
            NewSalenoprintbutton.Text = melneDex.GernalClasses.POSLanguageClass.NewsaleNoprintbtn;
            label11.Text = melneDex.GernalClasses.POSLanguageClass.Amount;
            label12.Text = melneDex.GernalClasses.POSLanguageClass.Paid;
        }
        /// <summary>
        /// Applies the settings and role flags to the controls' visibility, sizes and captions.
        /// Most checks only switch things on when a value is exactly "Yes", so anything else keeps
        /// the designer defaults.
        /// </summary>
        private void ApplySystemSettingAndUserrole()
        {
            if (SystemSettings.AllowtoselctEmployeeonPOS == "Yes")
            {
                Employeelistbutton.Visible = true;
            }
            if (Employee_Roles.AllowaddcustomerinSale == "Yes")
            {
                Addprobutton.Visible = true;
            }
            if (Employee_Roles.Refund == "Yes")
            {
                Refundbutton2.Enabled = true;
            }
            if (Employee_Roles.saleform_Customer == "Yes")
            {
                Customerbutton.Enabled = true;
            }
            // The caller-ID number label and the accept and reject buttons need both the
            // take-order role and caller ID enabled in the settings.
            if (Employee_Roles.UseTakeorderbutton == "Yes")
            {
                if (SystemSettings.UsecallerID == "Yes")
                {
                    CallerIDCustomernumberlabel.Visible = true;
                    Rejectbutton.Visible = true;
                    Acceptbutton.Visible = true;
                }
            }
            if (Employee_Roles.MisVat == "Yes")
            {
             }
            if (Employee_Roles.NonMisVat == "Yes")
            {
            
            }
            // The voucher button needs vouchers switched on in the settings and the employee's own
            // permission; either one alone is not enough.
            if (SystemSettings.usevoucher == "Yes")
            {
                if (Employee_Roles.allowtousevoucher=="Yes")
                {
                    UseVoucherbutton.Visible = true;
                }
               

            }
          
            // Bookings are hidden first and shown again further down only for the salon system.
            // This makes the final state depend on the setting alone, not on the designer default.
            Bookingbutton.Visible = false;
            if (SystemSettings.Salonsystem == "Yes")
            {
                // When the sale was opened from a salon booking, the customer id and name from
                // that booking are placed on the form before the customer details are loaded.
                if (melneDex.Salonbooking.Salonsetup.IsorderfromSalon)
                {
                    CIDlabel.Text = melneDex.Salonbooking.Salonsetup.CID;
                    Cnamelabel.Text = melneDex.Salonbooking.Salonsetup.cname;
                    GetcustomdetailsbaseonCID();

                }
            }
            if (SystemSettings.Salonsystem == "Yes")
            {
                Bookingbutton.Visible = true;
            }
          
            // Category panel height: product-by-category "Yes" gives 650, and reduces it to 350 if
            // subcategories are also "Yes". The later category check can still override this. For
            // example, with all three of product-by-category, subcategory and category set to
            // "Yes" the panel ends at 350. With category set to "No" it ends at 10 and hidden,
            // whatever was set here.
            if (SystemSettings.probaseoncategory == "Yes")
            {
                Categorypanel.Height = 650;
                if (SystemSettings.Subcategory == "Yes")
                {
                    Categorypanel.Height = 350;
                }
            }
            if (SystemSettings.Allowbackorder == "Yes")
            {
                dateTimePicker1.Visible = true;
            }
            // Category "Yes" shows the panel and "No" hides it and shrinks it to 10. Any other
            // value leaves the designer visibility unchanged.
            if (SystemSettings.category == "Yes")
            {
                Categorypanel.Visible = true;
            }
          
            if (SystemSettings.category == "No")
            {

                Categorypanel.Height = 10;
                Categorypanel.Visible = false;
            }
            
            if (SystemSettings.Subcategory == "Yes")
            {

            }
            if (SystemSettings.Subcategory == "No")
            {

            }
            if (SystemSettings.SubSUbcategory == "Yes")
            {

            }
            if (SystemSettings.SubSUbcategory == "No")
            {

            }
            if (SystemSettings.Groups == "Yes")
            {

            }
            // Each enabled order type (take-away, collection, dine-in, order list, delivery) shows
            // its button at a fixed width and sets panel3 to 120 high. One enabled type is enough
            // to resize the panel; if none is enabled, the panel keeps its designer height.
            if (SystemSettings.TakeAway == "Yes")
            {
                TakeAwybutton.Width = 122;
                TakeAwybutton.Visible = true;
                panel3.Height = 120;

            }
           
            if (SystemSettings.Collection == "Yes")
            {
                Collectionbutton.Width = 150;
                Collectionbutton.Visible = true;
                panel3.Height = 120;

            }
            // Dine-in also shows the open-tables button next to its own.
            if (SystemSettings.Dinein == "Yes")
            {
               
                Dineinbutton33.Width = 110;
                Dineinbutton33.Visible = true;
                Opentablebutton.Visible = true;
                Opentablebutton.Width = 130;
                panel3.Height = 120;


            }
            if (SystemSettings.OrderList == "Yes")
            {
                Orderlistbutton40.Width = 117;
                Orderlistbutton40.Visible = true;
                panel3.Height = 120;

            }
            if (SystemSettings.Deliver == "Yes")
            {

                Deliverybutton41.Width = 115;
                Deliverybutton41.Visible = true;
                panel3.Height = 120;

            }
            // The eight quick-amount buttons take their captions from the settings Am1 to Am8, in
            // the order button23, 22, 21, 20, then 8, 28, 29, 30. A null setting leaves that
            // caption empty.
            button23.Text = SystemSettings.Am1;
            button22.Text = SystemSettings.Am2;
            button21.Text = SystemSettings.Am3;
            button20.Text = SystemSettings.Am4;
            button8.Text = SystemSettings.Am5;
            button28.Text = SystemSettings.Am6;
            button29.Text = SystemSettings.Am7;
            button30.Text = SystemSettings.Am8;
        }

        /// <summary>
        /// Rearranges the form for self-ordering kiosk use. It hides the discount, paid and balance
        /// controls, widens the total box to the left, shows the numeric pad and docks the loyalty
        /// and order-now buttons to fill their panel. It runs before the role rules, so some of its
        /// hiding can be undone by them.
        /// </summary>
        private void hidethebutonandpanelforKISOK()
        {
            // Anchoring only to the top stops the cash and card panel from stretching with the
            // form once its width is fixed at 500.
            CasCardButtonpanel.Anchor = AnchorStyles.Top;
            CasCardButtonpanel.Width = 500;
            Secondcrncylabel.Visible = false;

            discountbutton.Visible = false;
            label5.Visible = false;
            discpercentagetextBox.Visible = false;
            PaidtextBox.Visible = false;
            panel4.Height = 100;
            // The total box is docked left and made 1000 wide, so it spans most of the row now
            // that the paid box and discount controls are hidden.
            TotaltextBox.TextAlign = HorizontalAlignment.Left;
            TotaltextBox.Dock = DockStyle.Left;
            TotaltextBox.Width = 1000;
            Numlockpanel.Visible = true;
            Addprobutton.Visible = false;
            label4.Visible = false;
            Pcreditlabel.Visible = false;
            Groupsbutton2.Visible = false;
            button26.Visible = false;
            // The panel is made 31 high to fit a single row holding the kiosk void button at a
            // fixed width, with the loyalty and order-now buttons docked to fill it.
            loyaltyvoidpanel.Height = 31;
            VoidinKISOKbutton.Visible =  true;
            VoidinKISOKbutton.Width = 188;
           loyltybutton.Visible = true;
            loyltybutton.Dock = DockStyle.Fill;
            OrderNowbutton.Visible = true;
            OrderNowbutton.Dock = DockStyle.Fill;
            Previouspaymentbuttonhide();
            // Overwrites the company name and footer that Form1_Load placed on these labels just
            // before calling this method.
            label9.Text = "SELF ORDERING";
            label27.Text = "Powered by vendor.example";
            label27.ForeColor = Color.Black;
            loyaltyvoidpanel.Visible = true;
            
        }
      
        #endregion

    }
}
