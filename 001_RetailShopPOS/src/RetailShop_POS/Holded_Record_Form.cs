/*
 * Lists the bills held by the signed-in employee and passes the chosen one back through the static
 * Un_holdBil_Detils fields. The opener reads those fields after the dialog closes, and Isunhold
 * tells it whether they were just set.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS
{
	/// <summary>
	/// The signed-in employee's held bills. Picking one fills Un_holdBil_Detils for the POS window;
	/// closing without a pick leaves Isunhold false.
	/// </summary>
	public class Holded_Record_Form : Form
	{
		public DataGridView HoldeddataGridView;

		public Button Unholdbutton;

		public Button Cancelbutton;

		public Holded_Record_Form()
		{
			InitializeComponent();
		}

		private void Holded_Record_Form_Load(object sender, EventArgs e)
		{
			// This is reset on every load, so a pick from an earlier showing is not taken again
			// when the window's own close box shuts this one.
			Un_holdBil_Detils.Isunhold = false;
			HoldeddataGridView.DataSource = DbAccess.Oneperameter("USP_Select_Holded_Records", ActiveEmployedetails.EmID, "@Emid");
		}

		private void Unholdbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = HoldeddataGridView.CurrentRow;
			if (row == null)
			{
				new MexgBox { MessageTxt = "Please select a held bill", MsgType = "Warn" }.ShowDialog();
				return;
			}
			// These cell names must match the columns the stored procedure returns.
			Un_holdBil_Detils.BillNo = row.Cells["BilNo"].Value.ToString();
			Un_holdBil_Detils.CID = row.Cells["CID"].Value.ToString();
			Un_holdBil_Detils.CName = row.Cells["Name"].Value.ToString();
			Un_holdBil_Detils.Resturnt = row.Cells["OrderType"].Value.ToString();
			// The flag is set only after all four fields are filled, so a true flag always comes
			// with a complete bill.
			Un_holdBil_Detils.Isunhold = true;
			Close();
		}

		private void Cancelbutton_Click(object sender, EventArgs e)
		{
			Un_holdBil_Detils.Isunhold = false;
			Close();
		}

		private void InitializeComponent()
		{
			HoldeddataGridView = new DataGridView();
			Unholdbutton = new Button();
			Cancelbutton = new Button();
			((System.ComponentModel.ISupportInitialize)HoldeddataGridView).BeginInit();
			SuspendLayout();
			HoldeddataGridView.Location = new Point(12, 12);
			HoldeddataGridView.Size = new Size(660, 360);
			HoldeddataGridView.MultiSelect = false;
			CustomDesign.DesignDataGrid(HoldeddataGridView);
			Unholdbutton.Location = new Point(12, 385);
			Unholdbutton.Size = new Size(120, 40);
			Unholdbutton.Text = "Unhold";
			Unholdbutton.Click += new EventHandler(Unholdbutton_Click);
			Cancelbutton.Location = new Point(142, 385);
			Cancelbutton.Size = new Size(120, 40);
			Cancelbutton.Text = "Cancel";
			Cancelbutton.Click += new EventHandler(Cancelbutton_Click);
			ClientSize = new Size(684, 437);
			Controls.Add(HoldeddataGridView);
			Controls.Add(Unholdbutton);
			Controls.Add(Cancelbutton);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Held Bills";
			Load += new EventHandler(Holded_Record_Form_Load);
			((System.ComponentModel.ISupportInitialize)HoldeddataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
