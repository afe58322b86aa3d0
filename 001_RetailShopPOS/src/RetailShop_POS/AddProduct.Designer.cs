using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RetailShop_POS
{
    public partial class AddProduct
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a control on its parent with its caption, position and size.
        /// </summary>
        private static T Put<T>(T c, Control parent, string text, int x, int y, int w, int h) where T : Control
        {
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            parent.Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            Font = new Font("Verdana", 9F);
            AutoScroll = true;
            ClientSize = new Size(1340, 1060);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Add Product";

            // Title bar
            panel1 = Put(new Panel(), this, "", 0, 0, 1340, 45);
            panel1.BackColor = Color.SteelBlue;
            label3 = Put(new Label(), panel1, "Add Products", 10, 10, 300, 25);
            label3.Font = new Font("Verdana", 14F, FontStyle.Bold);
            label3.ForeColor = Color.White;
            button1 = Put(new Button(), panel1, "X", 1285, 5, 45, 35);
            button1.BackColor = Color.Red;
            button1.ForeColor = Color.White;

            // Product details
            groupBox1 = Put(new GroupBox(), this, "Product Details", 5, 50, 660, 560);
            label2 = Put(new Label(), groupBox1, "Product ID", 10, 23, 110, 20);
            ProductIDtextBox = Put(new TextBox(), groupBox1, "", 120, 20, 200, 23);
            ProductIDtextBox.ReadOnly = true;
            label33 = Put(new Label(), groupBox1, "Menu Code", 10, 53, 110, 20);
            MenueCodetextBox = Put(new TextBox(), groupBox1, "", 120, 50, 200, 23);
            label4 = Put(new Label(), groupBox1, "Name", 10, 83, 110, 20);
            NametextBox = Put(new TextBox(), groupBox1, "", 120, 80, 200, 23);
            label6 = Put(new Label(), groupBox1, "Description", 10, 113, 110, 20);
            DescriptiontextBox = Put(new TextBox(), groupBox1, "", 120, 110, 200, 23);
            label11 = Put(new Label(), groupBox1, "Item Type", 10, 143, 110, 20);
            ProTypeCombo = Put(new ComboBox(), groupBox1, "", 120, 140, 200, 23);
            ProTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ProTypeCombo.Items.AddRange(new object[] { "Inventory", "Non-Inventory" });
            label12 = Put(new Label(), groupBox1, "VAT %", 10, 173, 110, 20);
            VatPercenttextBox = Put(new ComboBox(), groupBox1, "", 120, 170, 200, 23);
            includeradioButton = Put(new RadioButton(), groupBox1, "Include", 120, 198, 90, 24);
            includeradioButton.Checked = true;
            ExcluderadioButton = Put(new RadioButton(), groupBox1, "Exclude", 220, 198, 90, 24);
            label38 = Put(new Label(), groupBox1, "Text Color", 10, 233, 110, 20);
            txtcolorcomboBox = Put(new ComboBox(), groupBox1, "", 120, 230, 200, 23);
            txtcolorcomboBox.Items.AddRange(new object[] { "Black", "White", "Red", "Blue", "Green", "Yellow" });
            label16 = Put(new Label(), groupBox1, "Weight", 10, 263, 110, 20);
            WeighttextBox = Put(new TextBox(), groupBox1, "", 120, 260, 200, 23);
            label28 = Put(new Label(), groupBox1, "Sorting Order", 10, 293, 110, 20);
            SortingordertextBox = Put(new TextBox(), groupBox1, "", 120, 290, 200, 23);
            label10 = Put(new Label(), groupBox1, "Qty Alert", 10, 323, 110, 20);
            QtyAlerttextBox = Put(new TextBox(), groupBox1, "", 120, 320, 200, 23);
            label15 = Put(new Label(), groupBox1, "Location", 10, 353, 110, 20);
            LocationtextBox = Put(new TextBox(), groupBox1, "", 120, 350, 200, 23);
            label39 = Put(new Label(), groupBox1, "No of Box", 10, 383, 110, 20);
            NoofBoxprintingtextBox = Put(new TextBox(), groupBox1, "", 120, 380, 200, 23);
            label37 = Put(new Label(), groupBox1, "Minutes", 10, 413, 110, 20);
            label37.Visible = false;
            MinutstextBox = Put(new TextBox(), groupBox1, "", 120, 410, 200, 23);
            MinutstextBox.Visible = false;
            label17 = Put(new Label(), groupBox1, "Ingredient", 10, 443, 110, 20);
            ingredienttextBox = Put(new TextBox(), groupBox1, "", 120, 440, 200, 23);
            label18 = Put(new Label(), groupBox1, "Batch No", 10, 473, 110, 20);
            BatchnotextBox = Put(new TextBox(), groupBox1, "", 120, 470, 200, 23);
            Productinfolabel = Put(new Label(), groupBox1, "", 10, 505, 310, 40);

            label5 = Put(new Label(), groupBox1, "Category", 335, 23, 110, 20);
            CategorycomboBox = Put(new ComboBox(), groupBox1, "", 445, 20, 170, 23);
            button7 = Put(new Button(), groupBox1, "+", 620, 19, 30, 25);
            label8 = Put(new Label(), groupBox1, "Sub Category", 335, 53, 110, 20);
            SubCategorycomboBox = Put(new ComboBox(), groupBox1, "", 445, 50, 170, 23);
            button3 = Put(new Button(), groupBox1, "+", 620, 49, 30, 25);
            label7 = Put(new Label(), groupBox1, "Sub Sub Cat.", 335, 83, 110, 20);
            SubSubCatcomboBox = Put(new ComboBox(), groupBox1, "", 445, 80, 170, 23);
            button4 = Put(new Button(), groupBox1, "+", 620, 79, 30, 25);
            label13 = Put(new Label(), groupBox1, "Brand", 335, 113, 110, 20);
            BrandcomboBox = Put(new ComboBox(), groupBox1, "", 445, 110, 170, 23);
            button6 = Put(new Button(), groupBox1, "+", 620, 109, 30, 25);
            label27 = Put(new Label(), groupBox1, "Group", 335, 143, 110, 20);
            GroupcomboBox = Put(new ComboBox(), groupBox1, "", 445, 140, 170, 23);
            button2 = Put(new Button(), groupBox1, "+", 620, 139, 30, 25);
            GroupDetilslabel = Put(new Label(), groupBox1, "", 335, 170, 315, 20);
            label36 = Put(new Label(), groupBox1, "Supplier", 335, 198, 110, 20);
            SupplierNamecomboBox = Put(new ComboBox(), groupBox1, "", 445, 195, 205, 23);
            label26 = Put(new Label(), groupBox1, "Status", 335, 228, 110, 20);
            StatuscomboBox1 = Put(new ComboBox(), groupBox1, "", 445, 225, 205, 23);
            StatuscomboBox1.Items.AddRange(new object[] { "Active", "Inactive" });
            label34 = Put(new Label(), groupBox1, "Printer", 335, 258, 110, 20);
            PrinternamecomboBox = Put(new ComboBox(), groupBox1, "", 445, 255, 205, 23);

            panel4 = Put(new Panel(), groupBox1, "", 335, 285, 315, 190);
            QtyalretcheckBox = Put(new CheckBox(), panel4, "Qty Alert", 0, 0, 155, 26);
            IsexperitioncheckBox = Put(new CheckBox(), panel4, "Expiry Alert", 160, 0, 155, 26);
            SizescheckBox = Put(new CheckBox(), panel4, "Size", 0, 28, 155, 26);
            ColorscheckBox = Put(new CheckBox(), panel4, "Color", 160, 28, 155, 26);
            OfferscheckBox = Put(new CheckBox(), panel4, "Offer in Qty", 0, 56, 155, 26);
            isactiveOffercheckBox = Put(new CheckBox(), panel4, "Use Group", 160, 56, 155, 26);
            NoVatcheckBox = Put(new CheckBox(), panel4, "No VAT", 0, 84, 155, 26);
            AlertcheckBox = Put(new CheckBox(), panel4, "Alert", 160, 84, 155, 26);
            WeightprocheckBox = Put(new CheckBox(), panel4, "Per KG", 0, 112, 155, 26);
            IsscaleProductcheckBox = Put(new CheckBox(), panel4, "Scale Product", 160, 112, 155, 26);
            AttachDiscountOfferproductscheckBox = Put(new CheckBox(), panel4, "Combo Product", 0, 140, 155, 26);
            useweighingscalebarcodecheckBox = Put(new CheckBox(), panel4, "Scale Barcode", 160, 140, 155, 26);
            useweighingscalebarcodecheckBox.Visible = false;
            button5 = Put(new Button(), groupBox1, "Add New Offer", 335, 480, 150, 30);
            // Offers to attach to the product (ticked in the Select column)
            dataGridView1 = Put(new DataGridView(), this, "", 675, 615, 330, 150);

            // Images and barcode
            panel2 = Put(new Panel(), this, "", 670, 50, 665, 250);
            panel5 = Put(new Panel(), panel2, "", 0, 0, 315, 250);
            ProductpictureBox = Put(new PictureBox(), panel5, "", 5, 5, 150, 120);
            ProductpictureBox.BorderStyle = BorderStyle.FixedSingle;
            ProductpictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            BrowsImagebutton = Put(new Button(), panel5, "Browse", 5, 130, 72, 30);
            ClearImagebutton11 = Put(new Button(), panel5, "Clear", 80, 130, 75, 30);
            PassportimagepictureBox = Put(new PictureBox(), panel5, "", 160, 5, 150, 120);
            PassportimagepictureBox.BorderStyle = BorderStyle.FixedSingle;
            PassportimagepictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            button41 = Put(new Button(), panel5, "Second Image", 160, 130, 150, 30);
            Barcodepanel = Put(new Panel(), panel2, "", 320, 0, 345, 250);
            label23 = Put(new Label(), Barcodepanel, "Barcode", 5, 8, 70, 20);
            BarcodetextBox = Put(new TextBox(), Barcodepanel, "", 80, 5, 170, 23);
            BarcodecheckBox = Put(new CheckBox(), Barcodepanel, "Generate", 255, 5, 90, 24);
            BarcodehidecheckBox = Put(new CheckBox(), Barcodepanel, "Hide", 5, 35, 70, 24);
            button8 = Put(new Button(), Barcodepanel, "Print Barcode", 80, 33, 130, 30);
            multiplebarcodebutton = Put(new Button(), Barcodepanel, "Add Barcode", 215, 33, 125, 30);
            multiplebarcodebutton.Visible = false;
            pictureBox1 = Put(new PictureBox(), Barcodepanel, "", 5, 70, 216, 58);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

            // Stock lines
            tabControl1 = Put(new TabControl(), this, "", 670, 305, 665, 305);
            StockInfotabPage = new TabPage("Stock Info");
            tabControl1.TabPages.Add(StockInfotabPage);
            panel8 = Put(new Panel(), StockInfotabPage, "", 0, 0, 655, 60);
            label30 = Put(new Label(), panel8, "Purchase", 5, 5, 80, 20);
            purchasepricetextBox3 = Put(new TextBox(), panel8, "", 5, 27, 90, 23);
            label31 = Put(new Label(), panel8, "Sale Price", 100, 5, 90, 20);
            SaletextBox = Put(new TextBox(), panel8, "", 100, 27, 90, 23);
            label9 = Put(new Label(), panel8, "Amount", 195, 5, 80, 20);
            AmounttextBox = Put(new TextBox(), panel8, "", 195, 27, 80, 23);
            label32 = Put(new Label(), panel8, "Exp Date", 280, 5, 120, 20);
            ExpdateTimePicker = Put(new DateTimePicker(), panel8, "", 280, 27, 130, 23);
            ExpdateTimePicker.Format = DateTimePickerFormat.Custom;
            InvoiceNolabel = Put(new Label(), panel8, "0", 415, 30, 60, 20);
            InvoiceNolabel.Visible = false;
            inventorypanel7 = Put(new Panel(), StockInfotabPage, "", 0, 60, 655, 215);
            label29 = Put(new Label(), inventorypanel7, "Qty", 5, 3, 60, 20);
            QtytextBox = Put(new TextBox(), inventorypanel7, "", 5, 25, 70, 23);
            label14 = Put(new Label(), inventorypanel7, "Size", 80, 3, 60, 20);
            SizetextBox = Put(new TextBox(), inventorypanel7, "", 80, 25, 80, 23);
            label19 = Put(new Label(), inventorypanel7, "Color", 165, 3, 60, 20);
            ColorcomboBox = Put(new ComboBox(), inventorypanel7, "", 165, 25, 110, 23);
            Colorbutton1 = Put(new Button(), inventorypanel7, "+", 278, 24, 28, 25);
            label20 = Put(new Label(), inventorypanel7, "Stock Qty", 310, 3, 80, 20);
            StockQtytextBox = Put(new TextBox(), inventorypanel7, "", 310, 25, 70, 23);
            StockQtytextBox.ReadOnly = true;
            label21 = Put(new Label(), inventorypanel7, "Avail Qty", 385, 3, 80, 20);
            AvailQtytextBox = Put(new TextBox(), inventorypanel7, "", 385, 25, 70, 23);
            AvailQtytextBox.ReadOnly = true;
            button10 = Put(new Button(), inventorypanel7, "Add", 460, 22, 60, 30);
            Editbutton = Put(new Button(), inventorypanel7, "Edit", 523, 22, 60, 30);
            Deletebutton = Put(new Button(), inventorypanel7, "Delete", 586, 22, 65, 30);
            StockdataGridView = Put(new DataGridView(), inventorypanel7, "", 5, 58, 645, 150);

            // Groups and multi-barcode rows
            panel6 = Put(new Panel(), this, "", 5, 615, 665, 150);
            flowLayoutPanel1 = Put(new FlowLayoutPanel(), panel6, "", 0, 0, 200, 150);
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.BorderStyle = BorderStyle.FixedSingle;
            ProingroupsdataGridView = Put(new DataGridView(), panel6, "", 205, 0, 275, 150);
            AddedGroupdataGridView = Put(new DataGridView(), panel6, "", 485, 0, 180, 150);

            // Button colour palette
            panel10 = Put(new Panel(), this, "", 1010, 615, 325, 150);
            label35 = Put(new Label(), panel10, "Button Color", 5, 5, 100, 20);
            ColorNamelabel = Put(new Label(), panel10, "White", 105, 5, 110, 20);
            backcolorlabel = Put(new Label(), panel10, "", 220, 3, 100, 24);
            Button[] palette = new Button[21];
            string[] colours = { "White", "Red", "Green", "Blue", "Yellow", "Orange", "Purple", "Pink", "Brown", "Gray", "Black",
                "Gold", "SkyBlue", "LightGreen", "Khaki", "Salmon", "Violet", "Tomato", "Teal", "PeachPuff", "Silver" };
            palette[0] = button17 = new Button(); palette[1] = button18 = new Button(); palette[2] = button19 = new Button();
            palette[3] = button20 = new Button(); palette[4] = button21 = new Button(); palette[5] = button22 = new Button();
            palette[6] = button23 = new Button(); palette[7] = button24 = new Button(); palette[8] = button25 = new Button();
            palette[9] = button26 = new Button(); palette[10] = button27 = new Button(); palette[11] = button28 = new Button();
            palette[12] = button29 = new Button(); palette[13] = button30 = new Button(); palette[14] = button31 = new Button();
            palette[15] = button32 = new Button(); palette[16] = button33 = new Button(); palette[17] = button34 = new Button();
            palette[18] = button35 = new Button(); palette[19] = button36 = new Button(); palette[20] = button37 = new Button();
            for (int n = 0; n < palette.Length; n++)
            {
                Put(palette[n], panel10, "", 5 + n % 7 * 45, 32 + n / 7 * 38, 42, 35);
                palette[n].BackColor = Color.FromName(colours[n]);
                palette[n].Click += new EventHandler(Palettebutton_Click);
            }

            // Save bar
            panel7 = Put(new Panel(), this, "", 675, 770, 660, 100);
            Savebutton = Put(new Button(), panel7, "Save", 500, 10, 150, 50);
            Savebutton.BackColor = Color.SeaGreen;
            Savebutton.ForeColor = Color.White;
            label22 = Put(new Label(), panel7, "", 5, 10, 480, 20);
            label1 = Put(new Label(), panel7, "", 5, 40, 480, 20);

            // On-screen keyboard; the keys type into the last text box entered
            Keybordpanel = Put(new Panel(), this, "", 5, 770, 813, 282);
            panel15 = Put(new Panel(), Keybordpanel, "", 0, 0, 813, 282);
            Button[] keys = {
                btn1 = new Button(), btn2 = new Button(), btn3 = new Button(), btn4 = new Button(), btn5 = new Button(),
                btn6 = new Button(), btn7 = new Button(), btn8 = new Button(), btn9 = new Button(), btn0 = new Button(),
                Qbutton = new Button(), W = new Button(), E = new Button(), R = new Button(), T = new Button(),
                Y = new Button(), U = new Button(), I = new Button(), o = new Button(), button13 = new Button(),
                A = new Button(), S = new Button(), D = new Button(), F = new Button(), G = new Button(),
                H = new Button(), J = new Button(), K = new Button(), L = new Button(), Backbutton4 = new Button(),
                button12 = new Button(), Z = new Button(), X = new Button(), C = new Button(), V = new Button(),
                B = new Button(), N = new Button(), M = new Button(), Space = new Button(), button11 = new Button() };
            string[] caps = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P",
                "A", "S", "D", "F", "G", "H", "J", "K", "L", "Back", "-", "Z", "X", "C", "V", "B", "N", "M", "Space", "." };
            for (int n = 0; n < keys.Length; n++)
            {
                Put(keys[n], panel15, caps[n], 5 + n % 10 * 80, 5 + n / 10 * 62, 75, 55);
                keys[n].Click += new EventHandler(Keybutton_Click);
            }
            foreach (Control box in new Control[] { NametextBox, DescriptiontextBox, MenueCodetextBox, BarcodetextBox, SaletextBox,
                purchasepricetextBox3, QtytextBox, SizetextBox, LocationtextBox, WeighttextBox, ingredienttextBox, BatchnotextBox })
            {
                box.Enter += (s, e) => ActiveControle = (Control)s;
            }

            // Present in the form's field list; nothing in the code gives them a job
            panel9 = Put(new Panel(), this, "", 0, 0, 10, 10);
            panel9.Visible = false;
            panel3 = Put(new Panel(), panel9, "", 0, 0, 10, 10);
            AddNewofferbutton = Put(new Button(), panel9, "", 0, 0, 10, 10);
            Salebutton = Put(new Button(), panel9, "", 0, 0, 10, 10);
            MorePricebutton = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button15 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            Addtocartbutton = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button9 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button14 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button16 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button38 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button39 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button40 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            button42 = Put(new Button(), panel9, "", 0, 0, 10, 10);
            label24 = Put(new Label(), panel9, "", 0, 0, 10, 10);
            label25 = Put(new Label(), panel9, "", 0, 0, 10, 10);

            printDocument1 = new PrintDocument();
            FullPagelblprintDocument = new PrintDocument();
            printPreviewDialog1 = new PrintPreviewDialog();

            // Events
            Load += new EventHandler(AddProduct_Load);
            Load += new EventHandler(Offersgrid_Load);
            button1.Click += new EventHandler(button1_Click);
            Savebutton.Click += new EventHandler(Savebutton_Click);
            button7.Click += new EventHandler(button7_Click);
            button3.Click += new EventHandler(button3_Click);
            button4.Click += new EventHandler(button4_Click);
            button6.Click += new EventHandler(button6_Click);
            button2.Click += new EventHandler(button2_Click_1);
            button5.Click += new EventHandler(button5_Click);
            button8.Click += new EventHandler(button8_Click);
            BarcodecheckBox.CheckedChanged += new EventHandler(checkBox2_CheckedChanged);
            BrowsImagebutton.Click += new EventHandler(BrowsImagebutton_Click);
            ClearImagebutton11.Click += new EventHandler(ClearImagebutton11_Click);
            button41.Click += new EventHandler(button41_Click);
            button10.Click += new EventHandler(button10_Click_1);
            Editbutton.Click += new EventHandler(button9_Click_2);
            Deletebutton.Click += new EventHandler(Deletebutton_Click);
            ProTypeCombo.SelectedIndexChanged += new EventHandler(ProTypeCombo_SelectedIndexChanged);
            StockdataGridView.CellClick += new DataGridViewCellEventHandler(StockdataGridView_CellClick);
            QtytextBox.TextChanged += new EventHandler(QtytextBox_TextChanged);
            purchasepricetextBox3.TextChanged += new EventHandler(purchasepricetextBox3_TextChanged);
            SaletextBox.TextChanged += new EventHandler(SaletextBox_TextChanged);
            ExpdateTimePicker.ValueChanged += new EventHandler(ExpdateTimePicker_ValueChanged);
            GroupcomboBox.SelectedIndexChanged += new EventHandler(GroupcomboBox_SelectedIndexChanged);
            Colorbutton1.Click += new EventHandler(Addcolorbutton_Click);
            BarcodetextBox.Leave += new EventHandler(BarcodetextBox_Leave);
            AttachDiscountOfferproductscheckBox.CheckedChanged += new EventHandler(AttachDiscountOfferproductscheckBox_CheckedChanged);
            multiplebarcodebutton.Click += new EventHandler(multiplebarcodebutton_Click);
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            FullPagelblprintDocument.PrintPage += new PrintPageEventHandler(FullPagelblprintDocument_PrintPage);
            ResumeLayout(false);
        }
    }
}
