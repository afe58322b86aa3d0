/*
 * A Windows Forms window that lists online orders in two styled grids, alongside labels for the
 * bill breakdown and controls for accepting, rejecting and printing. The constructor keeps the
 * string it is given in _Api. On load, the form styles both grids, builds the column schema of
 * orderdt, calls loadData("all") once and selects the single-print option. After that,
 * backgroundWorker1_DoWork calls loadData("not all") every 50 seconds. Both load paths run against
 * the same instance fields (orderdt, _Api, _listofitems and the controls), so changes to those
 * fields affect the first load and every later poll alike.
 */
using melneDex;
using InvenToryComputer.Moodels;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace APIIntegrsation
{
    public partial class OnlineOrders : Form
    {
        /// <summary>
        /// Holds the order table; it stays null until addRowsinOrderDt assigns a new DataTable,
        /// which Form1_Load does before its first loadData call.
        /// </summary>
        DataTable orderdt = null;
        /// <summary>
        /// Starts null, and nothing in this class assigns it, so any use before another member sets
        /// it would throw a NullReferenceException.
        /// </summary>
        DataTable ProductDT = null;
        /// <summary>
        /// Set once in the constructor from its argument and not changed by any code in this class.
        /// </summary>
        string _Api;
        string Firstorder = "";
       
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it.
        /// </summary>
        string orderID;

        /// <summary>
        /// Control and component fields for the form's UI. They are null until assigned, so code
        /// that touches them must run after InitializeComponent, which the constructor calls first.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridView OrderDetailsdataGridView;
        private System.Windows.Forms.DataGridView ProdataGridView;
        private System.Windows.Forms.TextBox DescriptiontextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button Rejectbutton;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Acceptbutton;
        private System.Windows.Forms.Label CustomerNamelabel;
        private System.Windows.Forms.Label apaymenttypelabel;
        private System.Windows.Forms.Label OrderTypelabel;
        private System.Windows.Forms.Label CustomerAddresslabel;
        private System.Windows.Forms.Label MobileNumberlabel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label VATlabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label PackagingFeelabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label ServiceFeelabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label Subtotallabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label TotalBillAMountlabel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label Datelabel;
        private System.Windows.Forms.Label deliveryNoteslabel;
        private System.Windows.Forms.Label DeliveryCahargeslabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Tiplabel;
        private System.Windows.Forms.Label label3;
        private System.Drawing.Printing.PrintDocument InvoiceprintDocument;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label Timelabel;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton oneprintradioButton;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton NoprintradioButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialized at declaration, so this list is never null, even before the form loads.
        /// </summary>
        List<ListofItemsforPrint> _listofitems = new List<ListofItemsforPrint>();
        /// <summary>
        /// Declared dynamic, so member access on it is resolved only at run time. Until it is
        /// assigned, any member access on it throws.
        /// </summary>
        dynamic pro = null;
        public OnlineOrders(string APi)
        {
            // Runs before _Api is stored; the two statements are independent, so their order does
            // not change the result.
            InitializeComponent();
            _Api = APi;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The same styling call is applied to both grids before any data is loaded.
            CustomDesign.DesignDataGrid(OrderDetailsdataGridView);
            CustomDesign.DesignDataGrid(ProdataGridView);
            // Must run before loadData so that orderdt is already a DataTable with all its
            // columns, not null, when the first load happens.
            addRowsinOrderDt();
            // The initial load passes "all", while the background loop passes "not all"; only the
            // argument differs between the two call sites.
            loadData("all");
            // Set after the first load, so the single-print option is the default choice once the
            // form is shown.
            oneprintradioButton.Checked = true;
        }
        /// <summary>
        /// Despite its name, this method adds only columns and no rows. It replaces orderdt with a
        /// fresh, empty table each time it is called, discarding any rows already held.
        /// </summary>
        private void addRowsinOrderDt()
        {
            orderdt = new DataTable();
            // Each Columns.Add(string) call creates a column whose DataType is string. Values such
            // as sub_total, tax or distance are therefore stored as text and must be parsed before
            // any arithmetic.
            orderdt.Columns.Add("Order ID");
            orderdt.Columns.Add("Status");
            orderdt.Columns.Add("payment_type");
            orderdt.Columns.Add("sub_total");
            orderdt.Columns.Add("tax");
            orderdt.Columns.Add("taxable_total");
            orderdt.Columns.Add("total_w_tax");
            orderdt.Columns.Add("status");
            orderdt.Columns.Add("delivery_charge");
            orderdt.Columns.Add("delivery_date");
            orderdt.Columns.Add("delivery_time");
            orderdt.Columns.Add("delivery_asap");
            orderdt.Columns.Add("delivery_instruction");
            orderdt.Columns.Add("voucher_code");
            orderdt.Columns.Add("voucher_amount");
            orderdt.Columns.Add("voucher_type");
            orderdt.Columns.Add("cc_id");
            orderdt.Columns.Add("date_created");
            orderdt.Columns.Add("date_modified");
            orderdt.Columns.Add("ip_address");
            orderdt.Columns.Add("order_change");
            orderdt.Columns.Add("payment_provider_name");
            orderdt.Columns.Add("discounted_amount");
            orderdt.Columns.Add("discount_percentage");
            orderdt.Columns.Add("percent_commision");
            orderdt.Columns.Add("total_commission");
            orderdt.Columns.Add("commision_ontop");
            orderdt.Columns.Add("merchant_earnings");
            orderdt.Columns.Add("packaging");
            orderdt.Columns.Add("cart_tip_percentage");
            orderdt.Columns.Add("cart_tip_value");
            orderdt.Columns.Add("card_fee");
            orderdt.Columns.Add("donot_apply_tax_delivery");
            orderdt.Columns.Add("order_locked");
            orderdt.Columns.Add("request_from");
            orderdt.Columns.Add("mobile_cart_details");
            orderdt.Columns.Add("points_discount");
            orderdt.Columns.Add("apply_food_tax");
            orderdt.Columns.Add("order_id_token");
            orderdt.Columns.Add("admin_viewed");
            orderdt.Columns.Add("merchantapp_viewed");
            orderdt.Columns.Add("dinein_number_of_guest");
            orderdt.Columns.Add("dinein_special_instruction");
            orderdt.Columns.Add("critical");
            orderdt.Columns.Add("commision_type");
            orderdt.Columns.Add("calculation_method");
            orderdt.Columns.Add("request_cancel");
            orderdt.Columns.Add("request_cancel_viewed");
            orderdt.Columns.Add("request_cancel_status");
            orderdt.Columns.Add("sofort_trans_id");
            orderdt.Columns.Add("dinein_table_number");
            orderdt.Columns.Add("printed");
            orderdt.Columns.Add("payment_gateway_ref");
            orderdt.Columns.Add("service_charges");
            orderdt.Columns.Add("cancel_reason");
            orderdt.Columns.Add("distance");
            orderdt.Columns.Add("android_printed");
            orderdt.Columns.Add("full_name");
            orderdt.Columns.Add("email_address");
            orderdt.Columns.Add("full_address");
            orderdt.Columns.Add("location_name");
            orderdt.Columns.Add("contact_phone");
            orderdt.Columns.Add("credit_card_number");
            orderdt.Columns.Add("client_full_address");

           
        }

        /// <summary>
        /// Runs on the worker's thread, not the UI thread. The loop has no exit condition, so it
        /// keeps running for as long as that thread is alive.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                // Each pass calls loadData with "not all", unlike the "all" used at form load.
                loadData("not all");
                // The delay is given in milliseconds: 50000 ms is 50 seconds between the end of
                // one load and the start of the next, so the full cycle is longer than 50 seconds
                // by however long loadData takes.
                int a = 50000;
                System.Threading.Thread.Sleep(a);
            }
        }
    }
}
