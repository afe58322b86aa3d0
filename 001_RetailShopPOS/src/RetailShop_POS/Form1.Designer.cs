using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace RetailShop_POS
{
    partial class Form1
    {
        private static T Place<T>(T c, Control parent, int x, int y, int w, int h, string text = "") where T : Control
        {
            c.SetBounds(x, y, w, h);
            c.Text = text;
            parent.Controls.Add(c);
            return c;
        }

        private static Button Btn(Control parent, int x, int y, int w, int h, string text, EventHandler click)
        {
            Button b = Place(new Button(), parent, x, y, w, h, text);
            b.Click += click;
            return b;
        }

        /// <summary>
        /// Sale screen for 1366x768: bill grid, scan and totals on the left, price keypad, quick
        /// cash and payment buttons in the middle, categories on the right. The number pad,
        /// the payment result panel and the laundry panel float above and start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();
            Font = new Font("Verdana", 9.75f);

            // Floating panels first, so they lie above the rest.
            numariccodepanel = Place(new Panel(), this, 200, 80, 228, 306);
            numariccodepanel.BorderStyle = BorderStyle.FixedSingle;
            numariccodepanel.BackColor = Color.Gainsboro;
            numariccodepanel.Visible = false;
            panel14 = Place(new Panel(), numariccodepanel, 0, 0, 228, 26);
            panel14.BackColor = Color.DimGray;
            panel14.MouseDown += panel14_MouseDown;
            panel14.MouseMove += panel14_MouseMove;
            button2 = Btn(numariccodepanel, 2, 28, 72, 46, "1", button2_Click_3);
            button7 = Btn(numariccodepanel, 76, 28, 72, 46, "2", button7_Click_1);
            button33 = Btn(numariccodepanel, 150, 28, 72, 46, "3", button33_Click);
            button40 = Btn(numariccodepanel, 2, 76, 72, 46, "4", button40_Click);
            button41 = Btn(numariccodepanel, 76, 76, 72, 46, "5", button41_Click_1);
            button42 = Btn(numariccodepanel, 150, 76, 72, 46, "6", button42_Click);
            button43 = Btn(numariccodepanel, 2, 124, 72, 46, "7", button43_Click);
            button45 = Btn(numariccodepanel, 76, 124, 72, 46, "8", button45_Click);
            button46 = Btn(numariccodepanel, 150, 124, 72, 46, "9", button46_Click);
            button47 = Btn(numariccodepanel, 2, 172, 72, 46, ".", button47_Click);
            button48 = Btn(numariccodepanel, 76, 172, 72, 46, "0", button48_Click);
            button49 = Btn(numariccodepanel, 150, 172, 72, 46, "00", button49_Click);
            button50 = Btn(numariccodepanel, 2, 222, 108, 40, "Clear", button50_Click);
            button51 = Btn(numariccodepanel, 114, 222, 108, 40, "Done", button51_Click);
            button1 = Btn(numariccodepanel, 2, 266, 220, 34, "-1", button1_Click_2);
            button1.Visible = false;

            PrintButtonpanel = Place(new Panel(), this, 120, 180, 309, 407);
            PrintButtonpanel.BorderStyle = BorderStyle.FixedSingle;
            PrintButtonpanel.BackColor = Color.White;
            PrintButtonpanel.Visible = false;
            label11 = Place(new Label(), PrintButtonpanel, 10, 14, 120, 26, "Amount");
            Amountlabel13 = Place(new Label(), PrintButtonpanel, 140, 10, 160, 30);
            label12 = Place(new Label(), PrintButtonpanel, 10, 50, 120, 26, "Paid");
            Paidlabel14 = Place(new Label(), PrintButtonpanel, 140, 46, 160, 30);
            Changelabel = Place(new Label(), PrintButtonpanel, 10, 86, 120, 26, "Change :");
            changeValuelabel = Place(new Label(), PrintButtonpanel, 140, 82, 160, 30);
            RefundbilnotextBox = Place(new TextBox(), PrintButtonpanel, 140, 114, 110, 26);
            RefundbilnotextBox.Visible = false;
            RefundbilnotextBox.Enter += RefundbilnotextBox_Enter;
            RefundbilnotextBox.MouseEnter += RefundbilnotextBox_MouseEnter;
            RefundbilnotextBox.KeyPress += RefundbilnotextBox_KeyPress;
            button34 = Btn(PrintButtonpanel, 254, 112, 46, 30, "123", button34_Click_2);
            button34.Visible = false;
            Amountlabel13.Font = Paidlabel14.Font = changeValuelabel.Font = new Font("Verdana", 14f, FontStyle.Bold);
            panel22 = Place(new Panel(), PrintButtonpanel, 0, 150, 307, 255);
            Printreciptbutton = Btn(panel22, 10, 0, 287, 55, "Print", button31_Click);
            NewSalenoprintbutton = Btn(panel22, 10, 60, 287, 55, "New Sale No Print", button32_Click);
            Printfulpagebutton2 = Btn(panel22, 10, 120, 287, 55, "Full Page Invoice", Printfulpagebutton2_Click);
            button54 = Btn(panel22, 10, 180, 140, 45, "Draw Open", button54_Click);
            label10 = Place(new Label(), panel22, 155, 190, 145, 40);

            Loundarypanel = Place(new Panel(), this, 560, 300, 282, 172);
            Loundarypanel.BorderStyle = BorderStyle.FixedSingle;
            Loundarypanel.BackColor = Color.LightYellow;
            Loundarypanel.Visible = false;
            delivrydatedateTimePicker = Place(new DateTimePicker(), Loundarypanel, 5, 5, 270, 26);
            delivrydatedateTimePicker.Format = DateTimePickerFormat.Custom;
            delivrydatedateTimePicker.CustomFormat = "dd-MM-yyyy";
            delivrydatedateTimePicker.ValueChanged += delivrydatedateTimePicker_ValueChanged_1;
            button44 = Btn(Loundarypanel, 5, 40, 270, 38, "Cash Paid", button44_Click_1);
            button32 = Btn(Loundarypanel, 5, 82, 270, 38, "Card Paid", button32_Click_1);
            button31 = Btn(Loundarypanel, 5, 124, 270, 38, "Not Paid", button31_Click_1);

            // Top bar: shop name, employee, clock, caller ID, online orders, logout.
            panel1 = Place(new Panel(), this, 0, 0, 1366, 34);
            panel1.BackColor = Color.FromArgb(40, 40, 60);
            panel1.ForeColor = Color.White;
            label9 = Place(new Label(), panel1, 5, 8, 220, 20);
            label9.Click += label9_Click_1;
            Emidlabel = Place(new Label(), panel1, 230, 8, 60, 20);
            datelabel = Place(new Label(), panel1, 295, 8, 200, 20);
            timelabel = Place(new Label(), panel1, 500, 8, 90, 20);
            panel21 = Place(new Panel(), panel1, 595, 0, 300, 34);
            CallerIDCustomernumberlabel = Place(new Label(), panel21, 0, 8, 130, 20);
            CallerIDCustomernumberlabel.Visible = false;
            Acceptbutton = Btn(panel21, 135, 2, 80, 30, "Accept", Acceptbutton_Click);
            Acceptbutton.BackColor = Color.Green;
            Acceptbutton.Visible = false;
            Rejectbutton = Btn(panel21, 218, 2, 80, 30, "Reject", Rejectbutton_Click);
            Rejectbutton.BackColor = Color.Red;
            Rejectbutton.Visible = false;
            Onlineorderingbutton35 = Btn(panel1, 900, 2, 110, 30, "Online Orders", Onlineorderingbutton35_Click);
            Onlineorderingbutton35.BackColor = Color.Black;
            Onlineorderingbutton35.Visible = false;
            Onlineorderingbutton35.BackColorChanged += Onlineorderingbutton35_BackColorChanged;
            Employeelistbutton = Btn(panel1, 1013, 2, 100, 30, "Staff", Employeelistbutton_Click);
            Employeelistbutton.Visible = false;
            button36 = Btn(panel1, 1116, 2, 80, 30, "More", button36_Click_1);
            button35 = Btn(panel1, 1199, 2, 70, 30, "Portal", button35_Click_1);
            Logoutbutton = Btn(panel1, 1272, 2, 90, 30, "Logout", button44_Click);
            Logoutbutton.ForeColor = Color.Black;
            button36.ForeColor = button35.ForeColor = Employeelistbutton.ForeColor = Acceptbutton.ForeColor = Rejectbutton.ForeColor = Color.Black;

            // Function bar.
            panel5 = Place(new Panel(), this, 0, 34, 1366, 38);
            panel5.BackColor = Color.LightSteelBlue;
            Groupsbutton2 = Btn(panel5, 2, 3, 105, 32, "Groups", Groupsbutton2_Click);
            OnlineOrderbutton = Btn(panel5, 110, 3, 105, 32, "Remarks", OnlineOrderbutton_Click);
            UseVoucherbutton = Btn(panel5, 218, 3, 105, 32, "Voucher", UseVoucherbutton_Click);
            UseVoucherbutton.Visible = false;
            Bookingbutton = Btn(panel5, 326, 3, 105, 32, "Booking", button2_Click_2);
            Bookingbutton.Visible = false;
            laundryorderbutton = Btn(panel5, 434, 3, 105, 32, "Laundry", laundryorderbutton_Click);
            laundryorderbutton.Visible = false;
            tinningbutton = Btn(panel5, 542, 3, 105, 32, "Tanning", tinningbutton_Click);
            tinningbutton.Visible = false;
            PrintBarcodeAllbutton = Btn(panel5, 650, 3, 105, 32, "Bill Labels", PrintBarcodeAllbutton_Click);
            PrintBarcodeAllbutton.Visible = false;
            Printlabelbutton = Btn(panel5, 758, 3, 105, 32, "Pro Label", Printlabelbutton_Click);
            Printlabelbutton.Visible = false;
            Recivedbutton = Btn(panel5, 866, 3, 105, 32, "Draw Open", Recivedbutton_Click);
            Recivedbutton.Visible = false;
            button3 = Btn(panel5, 974, 3, 105, 32, "Void", button3_Click);
            button3.BackColor = Color.Salmon;
            button3.Visible = false;

            // Left column: scan, quantity, bill grid, totals, customer.
            panel2 = Place(new Panel(), this, 0, 72, 545, 696);
            panel6 = Place(new Panel(), panel2, 0, 0, 545, 112);
            label3 = Place(new Label(), panel6, 2, 12, 62, 20, "Barcode");
            BarcodeseachtextBox = Place(new TextBox(), panel6, 66, 4, 230, 30);
            BarcodeseachtextBox.Font = new Font("Verdana", 14f);
            BarcodeseachtextBox.KeyPress += BarcodeseachtextBox_KeyPress;
            BarcodeseachtextBox.Enter += BarcodeseachtextBox_Enter;
            button16 = Btn(panel6, 299, 4, 36, 32, "X", button16_Click);
            button55 = Btn(panel6, 338, 4, 36, 32, "C", button55_Click_1);
            SearchProductbutton35 = Btn(panel6, 377, 4, 82, 32, "Search", SearchProductbutton35_Click);
            Addprobutton = Btn(panel6, 462, 4, 80, 32, "Add", Addprobutton_Click);
            Addprobutton.Visible = false;
            label1 = Place(new Label(), panel6, 2, 46, 36, 20, "Qty");
            QtytextBox = Place(new TextBox(), panel6, 40, 40, 60, 30);
            QtytextBox.Font = new Font("Verdana", 14f);
            QtytextBox.TextChanged += QtytextBox_TextChanged;
            QtytextBox.Enter += QtytextBox_Enter;
            addqtybutton = Btn(panel6, 103, 40, 40, 32, "+", addqtybutton_Click);
            Subqtybutton = Btn(panel6, 146, 40, 40, 32, "-", Subqtybutton_Click);
            button53 = Btn(panel6, 189, 40, 55, 32, "Qty", button53_Click);
            Infobutton = Btn(panel6, 247, 40, 55, 32, "Info", button34_Click_1);
            button24 = Btn(panel6, 305, 40, 45, 32, "Up", button24_Click);
            button25 = Btn(panel6, 353, 40, 55, 32, "Down", button25_Click);
            qtylabel = Place(new Label(), panel6, 412, 46, 130, 20);
            groupBox1 = Place(new GroupBox(), panel6, 2, 72, 330, 40, "Menu Code / SKU");
            MenucodetextBox = Place(new TextBox(), groupBox1, 6, 14, 200, 22);
            MenucodetextBox.KeyDown += MenucodetextBox_KeyDown;
            MenucodetextBox.Enter += MenucodetextBox_Enter;
            SearchMenucodebutton = Btn(groupBox1, 210, 12, 114, 25, "SKU Add", SearchMenucodebutton_Click);
            dateTimePicker1 = Place(new DateTimePicker(), panel6, 338, 82, 204, 24);
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "dd-MM-yyyy hh:mm:ss";
            dateTimePicker1.Visible = false;
            dateTimePicker1.ValueChanged += dateTimePicker1_ValueChanged;

            dataGridView1 = Place(new DataGridView(), panel2, 0, 112, 545, 360);
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.MultiSelect = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellContentClick += dataGridView1_CellContentClick;

            panel4 = Place(new Panel(), panel2, 0, 472, 545, 118);
            panel4.BackColor = Color.WhiteSmoke;
            label2 = Place(new Label(), panel4, 2, 8, 88, 20, "No of Items");
            Countrowslabel = Place(new Label(), panel4, 90, 8, 28, 20);
            label6 = Place(new Label(), panel4, 120, 8, 78, 20, "Sub Total");
            SubTotaltextBox = Place(new TextBox(), panel4, 200, 4, 110, 26, "0");
            SubTotaltextBox.TextChanged += TotalAmounttextBox_TextChanged;
            label15 = Place(new Label(), panel4, 318, 8, 55, 20, "Total");
            TotaltextBox = Place(new TextBox(), panel4, 375, 2, 166, 32);
            TotaltextBox.Font = new Font("Verdana", 16f, FontStyle.Bold);
            TotaltextBox.TextAlign = HorizontalAlignment.Right;
            TotaltextBox.TextChanged += TotaltextBox_TextChanged;
            discountbutton = Btn(panel4, 2, 38, 90, 32, "Discount", button52_Click);
            discpercentagetextBox = Place(new TextBox(), panel4, 95, 42, 60, 26);
            discpercentagetextBox.TextChanged += textBox1_TextChanged;
            discpercentagetextBox.Enter += discpercentagetextBox_Enter;
            label5 = Place(new Label(), panel4, 158, 46, 38, 20, "% =");
            discamounttextBox = Place(new TextBox(), panel4, 198, 42, 90, 26, "0.00");
            discamounttextBox.TextChanged += discamounttextBox_TextChanged;
            discamounttextBox.Enter += discamounttextBox_Enter;
            label7 = Place(new Label(), panel4, 292, 46, 82, 20, "Tendered");
            PaidtextBox = Place(new TextBox(), panel4, 375, 38, 166, 32);
            PaidtextBox.Font = new Font("Verdana", 14f);
            PaidtextBox.TextAlign = HorizontalAlignment.Right;
            PaidtextBox.TextChanged += PaidtextBox_TextChanged;
            PaidtextBox.Enter += PaidtextBox_Enter;
            changelabel13 = Place(new Label(), panel4, 2, 84, 200, 22);
            Secondcrncylabel = Place(new Label(), panel4, 205, 84, 200, 22);
            VatTaxtBoxtextBox = Place(new TextBox(), panel4, 410, 80, 60, 26);
            VatTaxtBoxtextBox.Visible = false;

            panel9 = Place(new Panel(), panel2, 0, 590, 545, 106);
            label16 = Place(new Label(), panel9, 2, 8, 56, 20, "Bill No");
            BillNotextBox = Place(new TextBox(), panel9, 60, 4, 100, 24);
            BillNotextBox.TextChanged += BillNotextBox_TextChanged;
            TokenNotextBox = Place(new TextBox(), panel9, 165, 4, 60, 24);
            CIDlabel = Place(new Label(), panel9, 230, 8, 50, 20);
            Cnamelabel = Place(new Label(), panel9, 285, 8, 256, 20, "Customer Name");
            label4 = Place(new Label(), panel9, 2, 36, 60, 20, "Balance");
            Pcreditlabel = Place(new Label(), panel9, 65, 36, 60, 20, "0");
            Creditlimtlabel10 = Place(new Label(), panel9, 130, 36, 70, 20);
            CustmDiscountlabel10 = Place(new Label(), panel9, 205, 36, 75, 20);
            label8 = Place(new Label(), panel9, 2, 58, 60, 20, "Points");
            CustomerPointslabel = Place(new Label(), panel9, 65, 58, 60, 20, "0");
            Remarkslabel = Place(new Label(), panel9, 130, 58, 150, 20);
            Savebilllabel = Place(new Label(), panel9, 2, 84, 40, 20);
            Savebilllabel.Visible = false;
            label27 = Place(new Label(), panel9, 2, 84, 280, 20);
            BottombarcodepictureBox = Place(new PictureBox(), panel9, 285, 28, 256, 76);
            BottombarcodepictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            BarcodeproductspictureBox = Place(new PictureBox(), panel9, 285, 28, 200, 80);
            BarcodeproductspictureBox.Visible = false;
            loyaltyvoidpanel = Place(new Panel(), panel9, 0, 75, 545, 31);
            loyaltyvoidpanel.Visible = false;
            loyltybutton = Btn(loyaltyvoidpanel, 0, 0, 100, 31, "Loyalty", loyltybutton_Click_1);
            loyltybutton.Dock = DockStyle.Fill;
            loyltybutton.Visible = false;
            VoidinKISOKbutton = Btn(loyaltyvoidpanel, 0, 0, 188, 31, "Void", VoidinKISOKbutton_Click);
            VoidinKISOKbutton.Dock = DockStyle.Left;
            VoidinKISOKbutton.Visible = false;

            // Middle column, docked top to bottom (the last added docks first): order types,
            // price keypad, quick cash, payment buttons.
            panel15 = Place(new Panel(), this, 547, 72, 296, 696);
            CasCardButtonpanel = Place(new Panel(), panel15, 0, 0, 296, 256);
            CasCardButtonpanel.Dock = DockStyle.Top;
            Cashbutton = Btn(CasCardButtonpanel, 2, 2, 96, 48, "Cash", button7_Click);
            Cashbutton.BackColor = Color.LightGreen;
            Cardbutton2 = Btn(CasCardButtonpanel, 100, 2, 96, 48, "Card", button2_Click);
            Cardbutton2.BackColor = Color.LightSkyBlue;
            Otherbutton52 = Btn(CasCardButtonpanel, 198, 2, 96, 48, "Other", Otherbutton52_Click);
            Creditbutton = Btn(CasCardButtonpanel, 2, 52, 96, 48, "Credit", Creditbutton_Click);
            Customerbutton = Btn(CasCardButtonpanel, 100, 52, 96, 48, "Customer", Customerbutton_Click);
            Customerbutton.Enabled = false;
            button27 = Btn(CasCardButtonpanel, 198, 52, 96, 48, "Loyalty Card", button27_Click_2);
            HoldBillbutton = Btn(CasCardButtonpanel, 2, 102, 96, 48, "Hold Order", HoldBillbutton_Click);
            Unholdbutton = Btn(CasCardButtonpanel, 100, 102, 96, 48, "0", Unholdbutton_Click);
            Refundbutton2 = Btn(CasCardButtonpanel, 198, 102, 96, 48, "Refund", Refundbutton2_Click);
            Refundbutton2.Enabled = false;
            Printbutton2 = Btn(CasCardButtonpanel, 2, 152, 96, 48, "Last Receipt", Printbutton2_Click);
            Payoutbutton = Btn(CasCardButtonpanel, 100, 152, 96, 48, "Payout", Payoutbutton_Click);
            CashMulticompanybutton = Btn(CasCardButtonpanel, 198, 152, 96, 48, "Cash (Company)", CashMulticompanybutton_Click);
            CardMulticompanybutton = Btn(CasCardButtonpanel, 2, 202, 96, 48, "Card (Company)", CardMulticompanybutton_Click);
            OrderNowbutton = Btn(CasCardButtonpanel, 0, 0, 296, 256, "Order Now", OrderNowbutton_Click_5);
            OrderNowbutton.Dock = DockStyle.Fill;
            OrderNowbutton.Visible = false;

            panel12 = Place(new Panel(), panel15, 0, 0, 296, 84);
            panel12.Dock = DockStyle.Top;
            button23 = Btn(panel12, 2, 2, 72, 40, "", button23_Click);
            button22 = Btn(panel12, 76, 2, 72, 40, "", button22_Click);
            button21 = Btn(panel12, 150, 2, 72, 40, "", button21_Click);
            button20 = Btn(panel12, 224, 2, 72, 40, "", button20_Click);
            button8 = Btn(panel12, 2, 44, 72, 40, "", button8_Click);
            button28 = Btn(panel12, 76, 44, 72, 40, "", button28_Click);
            button29 = Btn(panel12, 150, 44, 72, 40, "", button29_Click);
            button30 = Btn(panel12, 224, 44, 72, 40, "", button30_Click_1);

            Numlockpanel = Place(new Panel(), panel15, 0, 0, 296, 236);
            Numlockpanel.Dock = DockStyle.Top;
            AddItemwithsalepricetextBox = Place(new TextBox(), Numlockpanel, 2, 2, 292, 30);
            AddItemwithsalepricetextBox.Font = new Font("Verdana", 14f);
            AddItemwithsalepricetextBox.KeyPress += AddItemwithsalepricetextBox_KeyPress;
            AddItemwithsalepricetextBox.TextChanged += AddItemwithsalepricetextBox_TextChanged;
            AddItemwithsalepricetextBox.Enter += AddItemwithsalepricetextBox_Enter;
            button19 = Btn(Numlockpanel, 2, 36, 72, 48, "7", button19_Click);
            button18 = Btn(Numlockpanel, 76, 36, 72, 48, "8", button18_Click);
            button17 = Btn(Numlockpanel, 150, 36, 72, 48, "9", button17_Click);
            button12 = Btn(Numlockpanel, 224, 36, 72, 48, "BKP", button12_Click);
            button15 = Btn(Numlockpanel, 2, 86, 72, 48, "4", button15_Click);
            button14 = Btn(Numlockpanel, 76, 86, 72, 48, "5", button14_Click);
            button13 = Btn(Numlockpanel, 150, 86, 72, 48, "6", button13_Click);
            MiscVATbutton = Btn(Numlockpanel, 224, 86, 72, 48, "VAT", button41_Click);
            button11 = Btn(Numlockpanel, 2, 136, 72, 48, "1", button11_Click);
            button10 = Btn(Numlockpanel, 76, 136, 72, 48, "2", button10_Click);
            button9 = Btn(Numlockpanel, 150, 136, 72, 48, "3", button9_Click);
            MisNonVatbutton = Btn(Numlockpanel, 224, 136, 72, 48, "NON VAT", MisNonVatbutton_Click);
            button4 = Btn(Numlockpanel, 2, 186, 72, 48, "0", button4_Click);
            button5 = Btn(Numlockpanel, 76, 186, 72, 48, "00", button5_Click);
            button6 = Btn(Numlockpanel, 150, 186, 72, 48, ".", button6_Click);

            panel3 = Place(new Panel(), panel15, 0, 0, 296, 0);
            panel3.Dock = DockStyle.Top;
            TakeAwybutton = Btn(panel3, 2, 2, 122, 36, "Take Away", TakeAwybutton_Click);
            Collectionbutton = Btn(panel3, 146, 2, 150, 36, "Collection", Collectionbutton_Click);
            Dineinbutton33 = Btn(panel3, 2, 41, 110, 36, "Dine In", Dineinbutton33_Click);
            Opentablebutton = Btn(panel3, 146, 41, 130, 36, "Tables", Opentablebutton_Click);
            Orderlistbutton40 = Btn(panel3, 2, 80, 117, 36, "Order List", Orderlistbutton40_Click);
            Deliverybutton41 = Btn(panel3, 146, 80, 115, 36, "Delivery", Deliverybutton41_Click);
            foreach (Control c in panel3.Controls)
            {
                c.BackColor = Color.WhiteSmoke;
                c.Visible = false;
            }

            // Right column: categories.
            panel18 = Place(new Panel(), this, 845, 72, 521, 696);
            Categorypanel = Place(new Panel(), panel18, 0, 0, 521, 650);
            CategoryflowLayoutPanel = Place(new FlowLayoutPanel(), Categorypanel, 0, 36, 521, 614);
            CategoryflowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            CategoryflowLayoutPanel.AutoScroll = true;
            button26 = Btn(Categorypanel, 2, 2, 110, 32, "Refresh", button26_Click);
            upsecrolcategorybutto = Btn(Categorypanel, 115, 2, 110, 32, "Up", upsecrolcategorybutto_Click);
            dowscrolcategortbutton = Btn(Categorypanel, 228, 2, 110, 32, "Down", dowscrolcategortbutton_Click);

            // Components.
            timer1 = new Timer(components) { Interval = 1000 };
            timer1.Tick += timer1_Tick;
            Onlineordertimer = new Timer(components) { Interval = 1000 };
            Onlineordertimer.Tick += Onlineordertimer_Tick;
            FetchOnlineordersbackgroundWorker = new BackgroundWorker();
            FetchOnlineordersbackgroundWorker.DoWork += FetchOnlineordersbackgroundWorker_DoWork;
            printDocument1 = new PrintDocument();
            printDocument1.PrintPage += printDocument1_PrintPage;
            printDocument2 = new PrintDocument();
            printDocument2.PrintPage += printDocument2_PrintPage;
            printDocument3 = new PrintDocument();
            SlipforBoxprintDocument4 = new PrintDocument();
            SlipforBoxprintDocument4.PrintPage += SlipforBoxprintDocument4_PrintPage;
            printDocumentProducts = new PrintDocument();
            printDocumentProducts.PrintPage += printDocumentProducts_PrintPage;
            BarcodeprintDocument = new PrintDocument();
            BarcodeprintDocument.PrintPage += BarcodeprintDocument_PrintPage;
            printPreviewDialog1 = new PrintPreviewDialog();
            printPreviewDialog2 = new PrintPreviewDialog();
            printPreviewDialog3 = new PrintPreviewDialog();

            foreach (FieldInfo f in typeof(Form1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (f.GetValue(this) is Control c)
                {
                    c.Name = f.Name;
                }
            }
            Name = "Form1";
            Text = "POS";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(1366, 768);
            WindowState = FormWindowState.Maximized;
            Load += Form1_Load;
            MouseMove += Form1_MouseMove;
            ResumeLayout(false);
        }
    }
}
