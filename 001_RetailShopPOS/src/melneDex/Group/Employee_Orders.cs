/*
 * The caller sets emid and emname before showing the form, and Load fills the grid with that
 * employee's held bills. The form returns nothing itself: the caller learns the choice from the
 * static Un_holdBil_Detils fields. Closing by the window's own box leaves both fields as they
 * were.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// One employee's open (held) orders. Opening one hands its bill number to the POS window in
	/// Un_holdBil_Detils.BillNo; New Order sets Un_holdBil_Detils.isneworrder instead.
	/// </summary>
	public class Employee_Orders : Form
	{
		public string emid { get; set; }

		public string emname { get; set; }

		public DataGridView OrdersdataGridView;

		public Button Openbutton;

		public Button NewOrderbutton;

		public Employee_Orders()
		{
			InitializeComponent();
		}

		private void Employee_Orders_Load(object sender, EventArgs e)
		{
			Text = "Orders of " + emname;
			OrdersdataGridView.DataSource = DbAccess.Oneperameter("USP_Select_Holded_Bill_ForEmployee", emid, "@EmId");
		}

		private void Openbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = OrdersdataGridView.CurrentRow;
			// CurrentRow is null when the grid has no rows, so this warning also covers an
			// employee with no held orders.
			if (row == null)
			{
				new MexgBox { MessageTxt = "Please select an order", MsgType = "Warn" }.ShowDialog();
				return;
			}
			// The cell is read by the column name BilNo, so the procedure's result must keep a
			// column with that name.
			Un_holdBil_Detils.BillNo = row.Cells["BilNo"].Value.ToString();
			Close();
		}

		private void NewOrderbutton_Click(object sender, EventArgs e)
		{
			Un_holdBil_Detils.isneworrder = true;
			Close();
		}

		private void InitializeComponent()
		{
			OrdersdataGridView = new DataGridView();
			Openbutton = new Button();
			NewOrderbutton = new Button();
			((System.ComponentModel.ISupportInitialize)OrdersdataGridView).BeginInit();
			SuspendLayout();
			OrdersdataGridView.Location = new Point(12, 12);
			OrdersdataGridView.Size = new Size(660, 360);
			OrdersdataGridView.MultiSelect = false;
			CustomDesign.DesignDataGrid(OrdersdataGridView);
			Openbutton.Location = new Point(12, 385);
			Openbutton.Size = new Size(120, 40);
			Openbutton.Text = "Open Order";
			Openbutton.Click += new EventHandler(Openbutton_Click);
			NewOrderbutton.Location = new Point(142, 385);
			NewOrderbutton.Size = new Size(120, 40);
			NewOrderbutton.Text = "New Order";
			NewOrderbutton.Click += new EventHandler(NewOrderbutton_Click);
			ClientSize = new Size(684, 437);
			Controls.Add(OrdersdataGridView);
			Controls.Add(Openbutton);
			Controls.Add(NewOrderbutton);
			StartPosition = FormStartPosition.CenterScreen;
			Load += new EventHandler(Employee_Orders_Load);
			((System.ComponentModel.ISupportInitialize)OrdersdataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
