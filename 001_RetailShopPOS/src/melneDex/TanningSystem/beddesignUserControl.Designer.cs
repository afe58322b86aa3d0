namespace melneDex.TanningSystem
{
    partial class beddesignUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(beddesignUserControl));
            this.cusnamelabel = new System.Windows.Forms.Label();
            this.timerlabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.minutslabel = new System.Windows.Forms.Label();
            this.CIDlabel = new System.Windows.Forms.Label();
            this.availablemintslabel = new System.Windows.Forms.Label();
            this.usedminutslabel = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.startdatetimelabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cusnamelabel
            // 
            this.cusnamelabel.AutoSize = true;
            this.cusnamelabel.ForeColor = System.Drawing.Color.Black;
            this.cusnamelabel.Location = new System.Drawing.Point(5, 5);
            this.cusnamelabel.Name = "cusnamelabel";
            this.cusnamelabel.Size = new System.Drawing.Size(0, 13);
            this.cusnamelabel.TabIndex = 0;
            // 
            // timerlabel
            // 
            this.timerlabel.AutoSize = true;
            this.timerlabel.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timerlabel.ForeColor = System.Drawing.Color.Red;
            this.timerlabel.Location = new System.Drawing.Point(65, 34);
            this.timerlabel.Name = "timerlabel";
            this.timerlabel.Size = new System.Drawing.Size(25, 27);
            this.timerlabel.TabIndex = 1;
            this.timerlabel.Text = "0";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Orange;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 114);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(125, 3);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Orange;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(125, 3);
            this.flowLayoutPanel2.TabIndex = 5;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Orange;
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(3, 111);
            this.flowLayoutPanel3.TabIndex = 6;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.Orange;
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(122, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(3, 111);
            this.flowLayoutPanel4.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Green;
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(3, 65);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 49);
            this.button1.TabIndex = 8;
            this.button1.Text = "Station";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(50, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 27);
            this.label1.TabIndex = 9;
            this.label1.Text = ":";
            // 
            // minutslabel
            // 
            this.minutslabel.AutoSize = true;
            this.minutslabel.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minutslabel.ForeColor = System.Drawing.Color.Red;
            this.minutslabel.Location = new System.Drawing.Point(23, 35);
            this.minutslabel.Name = "minutslabel";
            this.minutslabel.Size = new System.Drawing.Size(25, 27);
            this.minutslabel.TabIndex = 10;
            this.minutslabel.Text = "0";
            this.minutslabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CIDlabel
            // 
            this.CIDlabel.AutoSize = true;
            this.CIDlabel.Location = new System.Drawing.Point(8, 21);
            this.CIDlabel.Name = "CIDlabel";
            this.CIDlabel.Size = new System.Drawing.Size(25, 13);
            this.CIDlabel.TabIndex = 11;
            this.CIDlabel.Text = "CID";
            this.CIDlabel.Visible = false;
            // 
            // availablemintslabel
            // 
            this.availablemintslabel.AutoSize = true;
            this.availablemintslabel.Location = new System.Drawing.Point(91, 21);
            this.availablemintslabel.Name = "availablemintslabel";
            this.availablemintslabel.Size = new System.Drawing.Size(29, 13);
            this.availablemintslabel.TabIndex = 12;
            this.availablemintslabel.Text = "avail";
            this.availablemintslabel.Visible = false;
            // 
            // usedminutslabel
            // 
            this.usedminutslabel.AutoSize = true;
            this.usedminutslabel.Location = new System.Drawing.Point(91, 34);
            this.usedminutslabel.Name = "usedminutslabel";
            this.usedminutslabel.Size = new System.Drawing.Size(30, 13);
            this.usedminutslabel.TabIndex = 13;
            this.usedminutslabel.Text = "used";
            this.usedminutslabel.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // startdatetimelabel
            // 
            this.startdatetimelabel.AutoSize = true;
            this.startdatetimelabel.Location = new System.Drawing.Point(8, 36);
            this.startdatetimelabel.Name = "startdatetimelabel";
            this.startdatetimelabel.Size = new System.Drawing.Size(29, 13);
            this.startdatetimelabel.TabIndex = 14;
            this.startdatetimelabel.Text = "dttim";
            this.startdatetimelabel.Visible = false;
            // 
            // beddesignUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.startdatetimelabel);
            this.Controls.Add(this.usedminutslabel);
            this.Controls.Add(this.availablemintslabel);
            this.Controls.Add(this.CIDlabel);
            this.Controls.Add(this.minutslabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.flowLayoutPanel4);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.timerlabel);
            this.Controls.Add(this.cusnamelabel);
            this.Name = "beddesignUserControl";
            this.Size = new System.Drawing.Size(125, 117);
            this.Load += new System.EventHandler(this.beddesignUserControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label cusnamelabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label timerlabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label minutslabel;
        private System.Windows.Forms.Label CIDlabel;
        private System.Windows.Forms.Label availablemintslabel;
        private System.Windows.Forms.Label usedminutslabel;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Label startdatetimelabel;
    }
}
