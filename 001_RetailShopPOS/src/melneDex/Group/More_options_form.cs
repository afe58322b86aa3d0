/*
 * A modal menu whose buttons each open another form as a dialog and return here when it closes.
 * Load fits it to the shop settings. The Find button gets translated text when the language is not
 * English, and the special-price button appears only when price changes in the POS are set to Yes.
 */
using RetailShop_POS.GernalClasses;
using melneDex.GernalClasses;
using melneDex.Group.Promotion;
using melneDex.Mobile_reparing;
using melneDex.Properties;
using melneDex.Reportss.ReportForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Group
{
	public class More_options_form : Form
	{
		private IContainer components = null;

		private Button button4;

		private Button EmployeeReportbutton;

		private Button button1;

		private Button smsbutton;

		private Button buttonReparing;

		private Button Voucherbutton;

		private Button button7;

		private Button Findbutton;

		private Button changecrtitempricebutton;

		private Panel panel1;

		private FlowLayoutPanel flowLayoutPanel1;

		/// <summary>
		/// Bill number that must be set before the special-price button is used; it is passed
		/// unchanged to that editor.
		/// </summary>
		public string Bilno { get; set; }

		public More_options_form()
		{
			InitializeComponent();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			new EmployeeReport
			{
				isdetailsrprt = false
			}.ShowDialog();
		}

		/// <summary>
		/// X Report and Z Report both open EmployeeReport in its non-detail mode; only button7 asks
		/// for the detail report.
		/// </summary>
		private void EmployeeReportbutton_Click(object sender, EventArgs e)
		{
			new EmployeeReport
			{
				isdetailsrprt = false
			}.ShowDialog();
		}

		private void More_options_form_Load(object sender, EventArgs e)
		{
			if (ShoopinfoForReportscls.Language != "English")
			{
				Findbutton.Text = POSLanguageClass.Findbtn;
			}
			if (SystemSettings.alolowtopupdatepriceinPOS == "Yes")
			{
				changecrtitempricebutton.Visible = true;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void smsbutton_Click(object sender, EventArgs e)
		{
			new PromitionList().ShowDialog();
		}

		private void buttonReparing_Click(object sender, EventArgs e)
		{
			new BookingList().ShowDialog();
		}

		private void Voucherbutton_Click(object sender, EventArgs e)
		{
			new CreateVoucherForm().ShowDialog();
		}

		private void button7_Click(object sender, EventArgs e)
		{
			new EmployeeReport
			{
				isdetailsrprt = true
			}.ShowDialog();
		}

		private void Findbutton_Click(object sender, EventArgs e)
		{
			new DeliveryFormDetails().ShowDialog();
		}

		/// <summary>
		/// The using block disposes the editor once its dialog closes.
		/// </summary>
		private void changecrtitempricebutton_Click(object sender, EventArgs e)
		{
			using (update_cart_itemRates update_cart_itemRates = new update_cart_itemRates())
			{
				update_cart_itemRates.Bilno = this.Bilno;
				update_cart_itemRates.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Repairing, Voucher and special-price buttons start hidden, and Load can reveal only
		/// the last of these.
		/// </summary>
		private void InitializeComponent()
		{
			this.button4 = new Button();
			this.EmployeeReportbutton = new Button();
			this.button1 = new Button();
			this.buttonReparing = new Button();
			this.Voucherbutton = new Button();
			this.button7 = new Button();
			this.changecrtitempricebutton = new Button();
			this.Findbutton = new Button();
			this.smsbutton = new Button();
			this.panel1 = new Panel();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.panel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.button4.BackColor = Color.FromArgb(192, 192, 255);
			this.button4.FlatStyle = FlatStyle.Popup;
			this.button4.Font = new Font("Arial", 12f);
			this.button4.ForeColor = Color.Black;
			this.button4.Location = new Point(3, 3);
			this.button4.Name = "button4";
			this.button4.Size = new Size(113, 96);
			this.button4.TabIndex = 21;
			this.button4.Text = "X Report";
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += this.button4_Click;
			this.EmployeeReportbutton.BackColor = Color.FromArgb(255, 128, 255);
			this.EmployeeReportbutton.FlatStyle = FlatStyle.Popup;
			this.EmployeeReportbutton.Font = new Font("Arial", 12f);
			this.EmployeeReportbutton.ForeColor = Color.Black;
			this.EmployeeReportbutton.Location = new Point(122, 3);
			this.EmployeeReportbutton.Name = "EmployeeReportbutton";
			this.EmployeeReportbutton.Size = new Size(113, 96);
			this.EmployeeReportbutton.TabIndex = 22;
			this.EmployeeReportbutton.Text = "Z Report";
			this.EmployeeReportbutton.UseVisualStyleBackColor = false;
			this.EmployeeReportbutton.Click += this.EmployeeReportbutton_Click;
			this.button1.BackColor = Color.Red;
			this.button1.FlatStyle = FlatStyle.Popup;
			this.button1.Font = new Font("Microsoft Sans Serif", 12f);
			this.button1.ForeColor = Color.White;
			this.button1.Location = new Point(604, 12);
			this.button1.Name = "button1";
			this.button1.Size = new Size(106, 63);
			this.button1.TabIndex = 23;
			this.button1.Text = "Close";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += this.button1_Click;
			this.buttonReparing.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonReparing.Location = new Point(335, 3);
			this.buttonReparing.Name = "buttonReparing";
			this.buttonReparing.Size = new Size(113, 96);
			this.buttonReparing.TabIndex = 25;
			this.buttonReparing.Text = "Repairing";
			this.buttonReparing.UseVisualStyleBackColor = true;
			this.buttonReparing.Visible = false;
			this.buttonReparing.Click += this.buttonReparing_Click;
			this.Voucherbutton.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Voucherbutton.Location = new Point(454, 3);
			this.Voucherbutton.Name = "Voucherbutton";
			this.Voucherbutton.Size = new Size(113, 96);
			this.Voucherbutton.TabIndex = 26;
			this.Voucherbutton.Text = "Voucher";
			this.Voucherbutton.UseVisualStyleBackColor = true;
			this.Voucherbutton.Visible = false;
			this.Voucherbutton.Click += this.Voucherbutton_Click;
			this.button7.BackColor = Color.White;
			this.button7.FlatAppearance.BorderColor = Color.White;
			this.button7.FlatAppearance.BorderSize = 0;
			this.button7.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 64, 0);
			this.button7.FlatAppearance.MouseOverBackColor = Color.PaleGreen;
			this.button7.Font = new Font("Arial", 12f);
			this.button7.ForeColor = Color.Black;
			this.button7.ImageAlign = ContentAlignment.TopCenter;
			this.button7.Location = new Point(573, 3);
			this.button7.Name = "button7";
			this.button7.Size = new Size(113, 96);
			this.button7.TabIndex = 27;
			this.button7.Text = "Detail Report";
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += this.button7_Click;
			this.changecrtitempricebutton.BackColor = Color.White;
			this.changecrtitempricebutton.FlatAppearance.BorderColor = Color.White;
			this.changecrtitempricebutton.FlatAppearance.BorderSize = 0;
			this.changecrtitempricebutton.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 64, 0);
			this.changecrtitempricebutton.FlatAppearance.MouseOverBackColor = Color.PaleGreen;
			this.changecrtitempricebutton.Font = new Font("Arial", 12f);
			this.changecrtitempricebutton.ForeColor = Color.Black;
			this.changecrtitempricebutton.ImageAlign = ContentAlignment.TopCenter;
			this.changecrtitempricebutton.Location = new Point(122, 105);
			this.changecrtitempricebutton.Name = "changecrtitempricebutton";
			this.changecrtitempricebutton.Size = new Size(263, 96);
			this.changecrtitempricebutton.TabIndex = 39;
			this.changecrtitempricebutton.Text = "SPECIAL PRICE";
			this.changecrtitempricebutton.UseVisualStyleBackColor = false;
			this.changecrtitempricebutton.Visible = false;
			this.changecrtitempricebutton.Click += this.changecrtitempricebutton_Click;
			this.Findbutton.BackColor = Color.White;
			this.Findbutton.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.Findbutton.ForeColor = Color.White;
			this.Findbutton.Image = Resources.Deliver_Food_32px;
			this.Findbutton.Location = new Point(3, 105);
			this.Findbutton.Name = "Findbutton";
			this.Findbutton.Size = new Size(113, 96);
			this.Findbutton.TabIndex = 38;
			this.Findbutton.UseVisualStyleBackColor = false;
			this.Findbutton.Click += this.Findbutton_Click;
			this.smsbutton.FlatStyle = FlatStyle.Popup;
			this.smsbutton.Font = new Font("Arial", 12f);
			this.smsbutton.ForeColor = Color.Black;
			this.smsbutton.Image = Resources.candy;
			this.smsbutton.ImageAlign = ContentAlignment.TopCenter;
			this.smsbutton.Location = new Point(241, 3);
			this.smsbutton.Name = "smsbutton";
			this.smsbutton.Size = new Size(88, 96);
			this.smsbutton.TabIndex = 24;
			this.smsbutton.Text = "PROMO";
			this.smsbutton.TextAlign = ContentAlignment.BottomCenter;
			this.smsbutton.UseVisualStyleBackColor = true;
			this.smsbutton.Click += this.smsbutton_Click;
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(724, 83);
			this.panel1.TabIndex = 40;
			this.flowLayoutPanel1.Controls.Add(this.button4);
			this.flowLayoutPanel1.Controls.Add(this.EmployeeReportbutton);
			this.flowLayoutPanel1.Controls.Add(this.smsbutton);
			this.flowLayoutPanel1.Controls.Add(this.buttonReparing);
			this.flowLayoutPanel1.Controls.Add(this.Voucherbutton);
			this.flowLayoutPanel1.Controls.Add(this.button7);
			this.flowLayoutPanel1.Controls.Add(this.Findbutton);
			this.flowLayoutPanel1.Controls.Add(this.changecrtitempricebutton);
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Location = new Point(0, 83);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(724, 598);
			this.flowLayoutPanel1.TabIndex = 41;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(724, 681);
			base.Controls.Add(this.flowLayoutPanel1);
			base.Controls.Add(this.panel1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "More_options_form";
			this.Text = "More Options";
			base.Load += this.More_options_form_Load;
			this.panel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
