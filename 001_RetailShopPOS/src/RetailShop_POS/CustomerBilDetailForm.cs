/*
 * Past bills fill the grid from a stored procedure on Load and again on every change of the search
 * text, filtered by cid and that text. Both buttons read the grid's current row through
 * ChosenBill, which warns and returns null when no row is current. Results go back through public
 * properties or BarcodePrint.BilNo, and the form then closes.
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
	/// Past bills, newest first, searched by bill number or customer name (only the customer cid
	/// when it is set). Reprint hands the bill number on in BarcodePrint.BilNo; Edit hands back the
	/// bill to reopen (Iseditbi, cid, cname, bilnoforedit).
	/// </summary>
	public class CustomerBilDetailForm : Form
	{
		public bool Iseditbi { get; set; }

		public string cid { get; set; }

		public string cname { get; set; }

		public string bilnoforedit { get; set; }

		public TextBox SearchtextBox;

		public DataGridView BillsdataGridView;

		public Button Reprintbutton;

		public Button Editbutton;

		public CustomerBilDetailForm()
		{
			InitializeComponent();
		}

		private void LoadBills(object sender, EventArgs e)
		{
			// An unset cid is sent as an empty string.
			BillsdataGridView.DataSource = DbAccess.Withtwoparamtere("USP_Select_Customer_Bills", "@CID", "@Search", cid ?? "", SearchtextBox.Text);
		}

		private DataGridViewRow ChosenBill()
		{
			DataGridViewRow row = BillsdataGridView.CurrentRow;
			if (row == null)
			{
				new MexgBox { MessageTxt = "Please select a bill", MsgType = "Warn" }.ShowDialog();
			}
			// A null return tells the buttons to do nothing.
			return row;
		}

		private void Reprintbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = ChosenBill();
			if (row != null)
			{
				BarcodePrint.BilNo = row.Cells["BilNo"].Value.ToString();
				Close();
			}
		}

		private void Editbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = ChosenBill();
			if (row != null)
			{
				Iseditbi = true;
				// cid is overwritten with the row's own CID, so the caller gets the customer of
				// the chosen bill.
				cid = row.Cells["CID"].Value.ToString();
				cname = row.Cells["Name"].Value.ToString();
				bilnoforedit = row.Cells["BilNo"].Value.ToString();
				Close();
			}
		}

		private void InitializeComponent()
		{
			SearchtextBox = new TextBox();
			BillsdataGridView = new DataGridView();
			Reprintbutton = new Button();
			Editbutton = new Button();
			((System.ComponentModel.ISupportInitialize)BillsdataGridView).BeginInit();
			SuspendLayout();
			SearchtextBox.Location = new Point(12, 12);
			SearchtextBox.Size = new Size(300, 23);
			SearchtextBox.TextChanged += new EventHandler(LoadBills);
			BillsdataGridView.Location = new Point(12, 45);
			BillsdataGridView.Size = new Size(660, 330);
			BillsdataGridView.MultiSelect = false;
			CustomDesign.DesignDataGrid(BillsdataGridView);
			Reprintbutton.Location = new Point(12, 385);
			Reprintbutton.Size = new Size(120, 40);
			Reprintbutton.Text = "Reprint";
			Reprintbutton.Click += new EventHandler(Reprintbutton_Click);
			Editbutton.Location = new Point(142, 385);
			Editbutton.Size = new Size(120, 40);
			Editbutton.Text = "Edit Bill";
			Editbutton.Click += new EventHandler(Editbutton_Click);
			ClientSize = new Size(684, 437);
			Controls.Add(SearchtextBox);
			Controls.Add(BillsdataGridView);
			Controls.Add(Reprintbutton);
			Controls.Add(Editbutton);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Customer Bills";
			Load += new EventHandler(LoadBills);
			((System.ComponentModel.ISupportInitialize)BillsdataGridView).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
