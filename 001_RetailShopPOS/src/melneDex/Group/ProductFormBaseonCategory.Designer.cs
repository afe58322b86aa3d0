namespace melneDex.Group
{
    partial class ProductFormBaseonCategory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.refreshweightbutton = new System.Windows.Forms.Button();
            this.BillNotextBox = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.AddItemwithsalepricetextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.numariccodepanel = new System.Windows.Forms.Panel();
            this.button50 = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.button51 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button33 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.button42 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.button48 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.WeighttextBox = new System.Windows.Forms.TextBox();
            this.Findbutton = new System.Windows.Forms.Button();
            this.Subqtybutton = new System.Windows.Forms.Button();
            this.addqtybutton = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.QtytextBox = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Backbutton = new System.Windows.Forms.Button();
            this.Nextbutton = new System.Windows.Forms.Button();
            this.BarcodeprintDocument = new System.Drawing.Printing.PrintDocument();
            this.BarcodeproductspictureBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.numariccodepanel.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeproductspictureBox)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(169, 194, 6);
            this.panel1.Controls.Add(this.refreshweightbutton);
            this.panel1.Controls.Add(this.BillNotextBox);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.AddItemwithsalepricetextBox);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(940, 37);
            this.panel1.TabIndex = 60;
            // 
            // refreshweightbutton
            // 
            this.refreshweightbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshweightbutton.Location = new System.Drawing.Point(815, 2);
            this.refreshweightbutton.Name = "refreshweightbutton";
            this.refreshweightbutton.Size = new System.Drawing.Size(115, 31);
            this.refreshweightbutton.TabIndex = 10;
            this.refreshweightbutton.Text = "Refresh Weight";
            this.refreshweightbutton.UseVisualStyleBackColor = true;
            this.refreshweightbutton.Visible = false;
            this.refreshweightbutton.Click += new System.EventHandler(this.refreshweightbutton_Click);
            // 
            // BillNotextBox
            // 
            this.BillNotextBox.Location = new System.Drawing.Point(707, 8);
            this.BillNotextBox.Name = "BillNotextBox";
            this.BillNotextBox.ReadOnly = true;
            this.BillNotextBox.Size = new System.Drawing.Size(100, 20);
            this.BillNotextBox.TabIndex = 9;
            this.BillNotextBox.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(278, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(282, 21);
            this.label27.TabIndex = 7;
            this.label27.Text = "Call or Whatsapp: +00 0000 000000";
            this.label27.Visible = false;
            // 
            // AddItemwithsalepricetextBox
            // 
            this.AddItemwithsalepricetextBox.Location = new System.Drawing.Point(601, 8);
            this.AddItemwithsalepricetextBox.Name = "AddItemwithsalepricetextBox";
            this.AddItemwithsalepricetextBox.ReadOnly = true;
            this.AddItemwithsalepricetextBox.Size = new System.Drawing.Size(100, 20);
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
            this.label3.Text = "POSVENDOR.EXAMPLE";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(169, 194, 6);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 473);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(940, 22);
            this.panel2.TabIndex = 61;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(603, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "Copyrights POS Vendor";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(442, 436);
            this.panel3.TabIndex = 62;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.numariccodepanel);
            this.panel8.Controls.Add(this.dataGridView1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 39);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(442, 328);
            this.panel8.TabIndex = 14;
            // 
            // numariccodepanel
            // 
            this.numariccodepanel.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.numariccodepanel.Controls.Add(this.button50);
            this.numariccodepanel.Controls.Add(this.panel14);
            this.numariccodepanel.Controls.Add(this.button2);
            this.numariccodepanel.Controls.Add(this.button7);
            this.numariccodepanel.Controls.Add(this.button33);
            this.numariccodepanel.Controls.Add(this.button40);
            this.numariccodepanel.Controls.Add(this.button41);
            this.numariccodepanel.Controls.Add(this.button42);
            this.numariccodepanel.Controls.Add(this.button43);
            this.numariccodepanel.Controls.Add(this.button45);
            this.numariccodepanel.Controls.Add(this.button46);
            this.numariccodepanel.Controls.Add(this.button47);
            this.numariccodepanel.Controls.Add(this.button48);
            this.numariccodepanel.Controls.Add(this.button49);
            this.numariccodepanel.Location = new System.Drawing.Point(42, 4);
            this.numariccodepanel.Name = "numariccodepanel";
            this.numariccodepanel.Size = new System.Drawing.Size(253, 318);
            this.numariccodepanel.TabIndex = 36;
            this.numariccodepanel.Visible = false;
            // 
            // button50
            // 
            this.button50.BackColor = System.Drawing.Color.White;
            this.button50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button50.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button50.ForeColor = System.Drawing.Color.Blue;
            this.button50.Location = new System.Drawing.Point(7, 42);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(246, 31);
            this.button50.TabIndex = 36;
            this.button50.Text = "Clear";
            this.button50.UseVisualStyleBackColor = false;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(169, 194, 6);
            this.panel14.Controls.Add(this.button51);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(253, 42);
            this.panel14.TabIndex = 34;
            this.panel14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel14_MouseDown);
            this.panel14.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel14_MouseMove);
            // 
            // button51
            // 
            this.button51.BackColor = System.Drawing.Color.Red;
            this.button51.Dock = System.Windows.Forms.DockStyle.Right;
            this.button51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button51.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button51.ForeColor = System.Drawing.Color.White;
            this.button51.Location = new System.Drawing.Point(132, 0);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(121, 42);
            this.button51.TabIndex = 33;
            this.button51.Text = "Done";
            this.button51.UseVisualStyleBackColor = false;
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button2.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button2.Location = new System.Drawing.Point(173, 78);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 56);
            this.button2.TabIndex = 33;
            this.button2.Text = "9";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // button7
            // 
            this.button7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button7.BackColor = System.Drawing.Color.White;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button7.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button7.Location = new System.Drawing.Point(90, 78);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(72, 56);
            this.button7.TabIndex = 32;
            this.button7.Text = "8";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button33
            // 
            this.button33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button33.BackColor = System.Drawing.Color.White;
            this.button33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button33.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button33.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button33.Location = new System.Drawing.Point(7, 78);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(72, 56);
            this.button33.TabIndex = 31;
            this.button33.Text = "7";
            this.button33.UseVisualStyleBackColor = false;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // button40
            // 
            this.button40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button40.BackColor = System.Drawing.Color.White;
            this.button40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button40.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button40.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button40.Location = new System.Drawing.Point(173, 137);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(72, 56);
            this.button40.TabIndex = 30;
            this.button40.Text = "6";
            this.button40.UseVisualStyleBackColor = false;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // button41
            // 
            this.button41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button41.BackColor = System.Drawing.Color.White;
            this.button41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button41.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button41.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button41.Location = new System.Drawing.Point(90, 137);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(72, 56);
            this.button41.TabIndex = 29;
            this.button41.Text = "5";
            this.button41.UseVisualStyleBackColor = false;
            this.button41.Click += new System.EventHandler(this.button41_Click);
            // 
            // button42
            // 
            this.button42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button42.BackColor = System.Drawing.Color.White;
            this.button42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button42.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button42.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button42.Location = new System.Drawing.Point(7, 137);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(72, 56);
            this.button42.TabIndex = 28;
            this.button42.Text = "4";
            this.button42.UseVisualStyleBackColor = false;
            this.button42.Click += new System.EventHandler(this.button42_Click);
            // 
            // button43
            // 
            this.button43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button43.BackColor = System.Drawing.Color.White;
            this.button43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button43.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button43.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button43.Location = new System.Drawing.Point(173, 196);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(72, 56);
            this.button43.TabIndex = 27;
            this.button43.Text = "3";
            this.button43.UseVisualStyleBackColor = false;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            // 
            // button45
            // 
            this.button45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button45.BackColor = System.Drawing.Color.White;
            this.button45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button45.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button45.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button45.Location = new System.Drawing.Point(90, 196);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(72, 56);
            this.button45.TabIndex = 26;
            this.button45.Text = "2";
            this.button45.UseVisualStyleBackColor = false;
            this.button45.Click += new System.EventHandler(this.button45_Click);
            // 
            // button46
            // 
            this.button46.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button46.BackColor = System.Drawing.Color.White;
            this.button46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button46.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button46.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button46.Location = new System.Drawing.Point(7, 196);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(72, 56);
            this.button46.TabIndex = 25;
            this.button46.Text = "1";
            this.button46.UseVisualStyleBackColor = false;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            // 
            // button47
            // 
            this.button47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button47.BackColor = System.Drawing.Color.White;
            this.button47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button47.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button47.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button47.Location = new System.Drawing.Point(173, 255);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(72, 58);
            this.button47.TabIndex = 24;
            this.button47.Text = ".";
            this.button47.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button47.UseVisualStyleBackColor = false;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            // 
            // button48
            // 
            this.button48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button48.BackColor = System.Drawing.Color.White;
            this.button48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button48.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button48.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button48.Location = new System.Drawing.Point(90, 255);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(72, 58);
            this.button48.TabIndex = 23;
            this.button48.Text = "00";
            this.button48.UseVisualStyleBackColor = false;
            this.button48.Click += new System.EventHandler(this.button48_Click);
            // 
            // button49
            // 
            this.button49.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button49.BackColor = System.Drawing.Color.White;
            this.button49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button49.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.button49.ForeColor = System.Drawing.Color.FromArgb(0, 150, 251);
            this.button49.Location = new System.Drawing.Point(7, 255);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(72, 58);
            this.button49.TabIndex = 22;
            this.button49.Text = "0";
            this.button49.UseVisualStyleBackColor = false;
            this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(442, 328);
            this.dataGridView1.TabIndex = 12;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.WeighttextBox);
            this.panel7.Controls.Add(this.Findbutton);
            this.panel7.Controls.Add(this.Subqtybutton);
            this.panel7.Controls.Add(this.addqtybutton);
            this.panel7.Controls.Add(this.button53);
            this.panel7.Controls.Add(this.QtytextBox);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(442, 39);
            this.panel7.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(207, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = "KG";
            // 
            // WeighttextBox
            // 
            this.WeighttextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WeighttextBox.Location = new System.Drawing.Point(118, 7);
            this.WeighttextBox.Name = "WeighttextBox";
            this.WeighttextBox.Size = new System.Drawing.Size(86, 26);
            this.WeighttextBox.TabIndex = 45;
            this.WeighttextBox.TextChanged += new System.EventHandler(this.WeighttextBox_TextChanged);
            // 
            // Findbutton
            // 
            this.Findbutton.BackColor = System.Drawing.Color.FromArgb(10, 150, 255);
            this.Findbutton.Dock = System.Windows.Forms.DockStyle.Right;
            this.Findbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Findbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Findbutton.ForeColor = System.Drawing.Color.White;
            this.Findbutton.Location = new System.Drawing.Point(259, 0);
            this.Findbutton.Name = "Findbutton";
            this.Findbutton.Size = new System.Drawing.Size(64, 39);
            this.Findbutton.TabIndex = 44;
            this.Findbutton.Text = "Info";
            this.Findbutton.UseVisualStyleBackColor = false;
            this.Findbutton.Click += new System.EventHandler(this.Findbutton_Click);
            // 
            // Subqtybutton
            // 
            this.Subqtybutton.BackColor = System.Drawing.Color.FromArgb(10, 150, 255);
            this.Subqtybutton.Dock = System.Windows.Forms.DockStyle.Right;
            this.Subqtybutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Subqtybutton.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Subqtybutton.ForeColor = System.Drawing.Color.White;
            this.Subqtybutton.Location = new System.Drawing.Point(323, 0);
            this.Subqtybutton.Name = "Subqtybutton";
            this.Subqtybutton.Size = new System.Drawing.Size(54, 39);
            this.Subqtybutton.TabIndex = 43;
            this.Subqtybutton.Text = "-";
            this.Subqtybutton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Subqtybutton.UseVisualStyleBackColor = false;
            this.Subqtybutton.Click += new System.EventHandler(this.Subqtybutton_Click);
            // 
            // addqtybutton
            // 
            this.addqtybutton.BackColor = System.Drawing.Color.FromArgb(10, 150, 255);
            this.addqtybutton.Dock = System.Windows.Forms.DockStyle.Right;
            this.addqtybutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addqtybutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.addqtybutton.ForeColor = System.Drawing.Color.White;
            this.addqtybutton.Image = global::melneDex.Properties.Resources.Plus_24px_1;
            this.addqtybutton.Location = new System.Drawing.Point(377, 0);
            this.addqtybutton.Name = "addqtybutton";
            this.addqtybutton.Size = new System.Drawing.Size(65, 39);
            this.addqtybutton.TabIndex = 42;
            this.addqtybutton.UseVisualStyleBackColor = false;
            this.addqtybutton.Click += new System.EventHandler(this.addqtybutton_Click);
            // 
            // button53
            // 
            this.button53.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.button53.Dock = System.Windows.Forms.DockStyle.Left;
            this.button53.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.button53.ForeColor = System.Drawing.Color.White;
            this.button53.Location = new System.Drawing.Point(0, 0);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(57, 39);
            this.button53.TabIndex = 41;
            this.button53.Text = "Qty";
            this.button53.UseVisualStyleBackColor = false;
            this.button53.Click += new System.EventHandler(this.button53_Click);
            // 
            // QtytextBox
            // 
            this.QtytextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QtytextBox.Location = new System.Drawing.Point(63, 7);
            this.QtytextBox.Name = "QtytextBox";
            this.QtytextBox.Size = new System.Drawing.Size(49, 26);
            this.QtytextBox.TabIndex = 3;
            this.QtytextBox.TextChanged += new System.EventHandler(this.QtytextBox_TextChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.button3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 367);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(442, 69);
            this.panel6.TabIndex = 11;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Green;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(0, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(442, 69);
            this.button3.TabIndex = 11;
            this.button3.Text = "Done";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(169, 194, 6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(442, 37);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 436);
            this.panel4.TabIndex = 63;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Backbutton);
            this.panel5.Controls.Add(this.Nextbutton);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(452, 404);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(488, 69);
            this.panel5.TabIndex = 65;
            // 
            // Backbutton
            // 
            this.Backbutton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.Backbutton.Dock = System.Windows.Forms.DockStyle.Left;
            this.Backbutton.Font = new System.Drawing.Font("Verdana", 15.75F);
            this.Backbutton.Location = new System.Drawing.Point(0, 0);
            this.Backbutton.Name = "Backbutton";
            this.Backbutton.Size = new System.Drawing.Size(145, 69);
            this.Backbutton.TabIndex = 1;
            this.Backbutton.Text = "Back";
            this.Backbutton.UseVisualStyleBackColor = false;
            this.Backbutton.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // Nextbutton
            // 
            this.Nextbutton.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.Nextbutton.Dock = System.Windows.Forms.DockStyle.Right;
            this.Nextbutton.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Nextbutton.Location = new System.Drawing.Point(348, 0);
            this.Nextbutton.Name = "Nextbutton";
            this.Nextbutton.Size = new System.Drawing.Size(140, 69);
            this.Nextbutton.TabIndex = 0;
            this.Nextbutton.Text = "Next";
            this.Nextbutton.UseVisualStyleBackColor = false;
            this.Nextbutton.Click += new System.EventHandler(this.button1_Click);
            // 
            // BarcodeprintDocument
            // 
            this.BarcodeprintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.BarcodeprintDocument_PrintPage);
            // 
            // BarcodeproductspictureBox
            // 
            this.BarcodeproductspictureBox.Location = new System.Drawing.Point(3, 3);
            this.BarcodeproductspictureBox.Name = "BarcodeproductspictureBox";
            this.BarcodeproductspictureBox.Size = new System.Drawing.Size(216, 58);
            this.BarcodeproductspictureBox.TabIndex = 68;
            this.BarcodeproductspictureBox.TabStop = false;
            this.BarcodeproductspictureBox.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.BarcodeproductspictureBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(452, 37);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(488, 367);
            this.flowLayoutPanel1.TabIndex = 66;
            // 
            // ProductFormBaseonCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 495);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProductFormBaseonCategory";
            this.Text = "ProductFormBaseonCategory";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ProductFormBaseonCategory_Load);
            this.Leave += new System.EventHandler(this.ProductFormBaseonCategory_Leave);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.numariccodepanel.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BarcodeproductspictureBox)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox BillNotextBox;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.TextBox AddItemwithsalepricetextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button Backbutton;
        private System.Windows.Forms.Button Nextbutton;
        private System.Drawing.Printing.PrintDocument BarcodeprintDocument;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox QtytextBox;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Panel numariccodepanel;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.Button button42;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.Button button45;
        private System.Windows.Forms.Button button46;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.Button button48;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.Button Subqtybutton;
        private System.Windows.Forms.Button addqtybutton;
        private System.Windows.Forms.Button Findbutton;
        private System.Windows.Forms.TextBox WeighttextBox;
        private System.Windows.Forms.PictureBox BarcodeproductspictureBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button refreshweightbutton;
    }
}
