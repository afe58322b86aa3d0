/*
 * Shows one button per employee from USP_Select_Employee and, on a click, records who was chosen.
 * It then either opens the Employee_Orders dialog, points Un_holdBil_Detils at the employee's held
 * bill, or starts a new order. Load builds the buttons from employee columns 0 (id), 2 (name) and
 * 7 (colour name), and the click handler queries the role and held-bill procedures again for that
 * one employee. Results leave through the public properties and the shared Un_holdBil_Detils
 * fields, so they are set only once the form closes.
 */
using RetailShop_POS.GernalClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Group
{
	public class Employee_Selection : Form
	{
		private Dictionary<string, string> _LanguageList = new Dictionary<string, string>();

		private IContainer components = null;

		private Panel panel1;

		private Button button1;

		private FlowLayoutPanel flowLayoutPanel1;

		private Label Remarkslabel;

		private Button button2;

		public string emid { get; set; }

		public string emName { get; set; }

		public string Remarks { get; set; }

		public bool isneworder { get; set; }

		public string SelectedBilno { get; set; }

		public Employee_Selection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rows with an empty name are skipped. Only the first role row titled Allow Multiple
		/// Orders counts here, and with no such row the flag stays empty and no amount is shown.
		/// When the flag is No and the employee has held bills, the amount of the last held row is
		/// appended to the button text, so an employee named A with one held bill of 12.50 shows as
		/// A(12.50).
		/// </summary>
		private void Employee_Selection_Load(object sender, EventArgs e)
		{
			flowLayoutPanel1.Controls.Clear();
			DataTable dataTable = DbAccess.withoutperameter("USP_Select_Employee");
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				string text = Convert.ToString(dataTable.Rows[i][0]);
				string text2 = Convert.ToString(dataTable.Rows[i][2]);
				string name = Convert.ToString(dataTable.Rows[i][7]);
				if (text2 != string.Empty)
				{
					Button button = new Button();
					button.Name = text;
					button.Text = text2;
					// Tag keeps the bare name, because Text may have the held amount appended
					// below.
					button.Tag = text2;
					Color backColor = Color.FromName(name);
					button.BackColor = backColor;
					button.Font = new Font("Arial", 14f, FontStyle.Bold);
					button.Height = 120;
					button.Width = 130;
					DataTable dataTable2 = DbAccess.Oneperameter("USP_Select_Employee_roles_Baseon_EID", text, "@EID");
					string allowMultipleOrders = "";
					if (dataTable2.Rows.Count > 0)
					{
						for (int j = 0; j < dataTable2.Rows.Count; j++)
						{
							string text3 = Convert.ToString(dataTable2.Rows[j][2]);
							string text4 = Convert.ToString(dataTable2.Rows[j][3]);
							if (text3 == "Allow Multiple Orders")
							{
								allowMultipleOrders = text4;
								break;
							}
						}
					}
					if (allowMultipleOrders == "No")
					{
						DataTable dataTable3 = DbAccess.Oneperameter("USP_Select_Holded_Bill_ForEmployee", text, "@EmId");
						if (dataTable3.Rows.Count > 0)
						{
							string value = "0";
							for (int k = 0; k < dataTable3.Rows.Count; k++)
							{
								value = Convert.ToString(dataTable3.Rows[k]["Amount Without TAX"]);
							}
							button.Text = button.Text + "(" + value + ")";
						}
					}
					flowLayoutPanel1.Controls.Add(button);
					button.Click += Empbtn_Click;
				}
			}
		}

		/// <summary>
		/// Unlike Load, this loop does not break, so the last matching role row decides. Yes hands
		/// off to Employee_Orders; any other value, including no role row at all, falls through to
		/// the held-bill check.
		/// </summary>
		private void Empbtn_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			string name = button.Name;
			emid = name;
			emName = button.Tag.ToString();
			string text = "";
			DataTable dataTable = DbAccess.Oneperameter("USP_Select_Employee_roles_Baseon_EID", emid, "@EID");
			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					string text2 = Convert.ToString(dataTable.Rows[i][2]);
					string text3 = Convert.ToString(dataTable.Rows[i][3]);
					if (text2 == "Allow Multiple Orders")
					{
						text = text3;
					}
				}
			}
			if (text == "Yes")
			{
				Employee_Orders employee_Orders = new Employee_Orders();
				employee_Orders.emid = name;
				employee_Orders.emname = button.Text;
				employee_Orders.ShowDialog();
				// Close, not Dispose: a dialog disposed inside its own loop leaves the POS window disabled under Mono.
				Close();
				return;
			}
			// With held bills, BillNo ends up as the last row's bill number and isneworder is left
			// unchanged. With none, the remarks typed on this form are copied and the order is
			// flagged as new.
			DataTable dataTable2 = DbAccess.Oneperameter("USP_Select_Holded_Bill_ForEmployee", emid, "@EmId");
			if (dataTable2.Rows.Count > 0)
			{
				for (int j = 0; j < dataTable2.Rows.Count; j++)
				{
					string biNo = Convert.ToString(dataTable2.Rows[j]["BilNo"]);
					string text4 = Convert.ToString(dataTable2.Rows[j]["Amount Without TAX"]);
					string taNo = Convert.ToString(dataTable2.Rows[j][15]);
					Un_holdBil_Detils.BillNo = biNo;
				}
			}
			else
			{
				Remarks = Remarkslabel.Text;
				// The POS window reads a new order's remarks from Un_holdBil_Detils.
				Un_holdBil_Detils.remarks_employeorder = Remarks;
				isneworder = true;
				Un_holdBil_Detils.isneworrder = true;
			}
			Close();
		}

		/// <summary>
		/// Needs emid from an earlier employee click; emid is null before any click, so both null
		/// and empty are checked. It clears the remarks rather than reading the label.
		/// </summary>
		private void Neworderbutton_Click(object sender, EventArgs e)
		{
			if (emid != string.Empty && emid != null)
			{
				Remarks = "";
				isneworder = true;
				Dispose();
				return;
			}
			MessageBox.Show("Please Select Employee", "Employee Selection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Customer_Remarks customer_Remarks = new Customer_Remarks();
			customer_Remarks.Remarks = "";
			customer_Remarks.ShowDialog();
		}

		/// <summary>
		/// Seeds the editor with the current label text and shows what it returns. Remarks must be
		/// entered before an employee is picked, or they will not reach a new order.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e)
		{
			Customer_Remarks customer_Remarks = new Customer_Remarks();
			customer_Remarks.Remarks = Remarkslabel.Text;
			customer_Remarks.ShowDialog();
			Remarkslabel.Text = customer_Remarks.Throughremarks;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.Remarkslabel = new Label();
			this.button1 = new Button();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.button2 = new Button();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.Remarkslabel);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1274, 82);
			this.panel1.TabIndex = 4;
			this.Remarkslabel.AutoSize = true;
			this.Remarkslabel.Location = new Point(211, 66);
			this.Remarkslabel.Name = "Remarkslabel";
			this.Remarkslabel.Size = new Size(0, 13);
			this.Remarkslabel.TabIndex = 8;
			this.button1.BackColor = Color.FromArgb(10, 150, 255);
			this.button1.Dock = DockStyle.Left;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.button1.Location = new Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new Size(191, 82);
			this.button1.TabIndex = 6;
			this.button1.Text = "Add Remarks";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += this.button1_Click_1;
			this.flowLayoutPanel1.BorderStyle = BorderStyle.Fixed3D;
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Location = new Point(0, 82);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(1274, 615);
			this.flowLayoutPanel1.TabIndex = 6;
			this.button2.BackColor = Color.Red;
			this.button2.Dock = DockStyle.Right;
			this.button2.FlatStyle = FlatStyle.Flat;
			this.button2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.button2.ForeColor = Color.White;
			this.button2.Location = new Point(1083, 0);
			this.button2.Name = "button2";
			this.button2.Size = new Size(191, 82);
			this.button2.TabIndex = 10;
			this.button2.Text = "Close";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += this.button2_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1274, 697);
			base.Controls.Add(this.flowLayoutPanel1);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Employee_Selection";
			this.Text = "Employee Selection";
			base.WindowState = FormWindowState.Maximized;
			base.Load += this.Employee_Selection_Load;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
