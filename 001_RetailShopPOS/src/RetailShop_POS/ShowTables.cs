using melneDex.GernalClasses;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS
{
	/// <summary>
	/// One button per dine-in table (SystemSettings.NoofTables); red tables hold a bill. With a
	/// current bill (BilNo) a table click sends that bill to the table, or adds its lines to the
	/// table's bill. Without one, a red table's bill is handed to the POS window for payment
	/// through ResturentsVersionClass, and the table is free again.
	/// </summary>
	public class ShowTables : Form
	{
		public string BilNo { get; set; }

		/// <summary>
		/// Sr of the bill's first line; the whole bill goes to the table, so it is not needed here.
		/// </summary>
		public string StrtSr { get; set; }

		/// <summary>
		/// Kitchen tickets are printed when the bill is paid; lines sent to a table are not printed
		/// on the way, so this stays true.
		/// </summary>
		public bool isSendproductrfromtabletobill { get; set; }

		public FlowLayoutPanel TablesflowLayoutPanel;

		public ShowTables()
		{
			InitializeComponent();
			isSendproductrfromtabletobill = true;
			ResturentsVersionClass.isreadyforprint = false;
		}

		private void ShowTables_Load(object sender, EventArgs e)
		{
			DataTable busy = DbAccess.withoutperameter("USP_Select_Active_Tables");
			for (int i = 1; i <= Convert.ToInt16(SystemSettings.NoofTables); i++)
			{
				Button table = new Button();
				table.Name = i.ToString();
				table.Text = "Table " + i;
				table.Size = new Size(120, 90);
				table.Font = new Font("Arial", 12f, FontStyle.Bold);
				table.BackColor = Color.Green;
				table.ForeColor = Color.White;
				foreach (DataRow row in busy.Rows)
				{
					if (row["TableNo"].ToString() == table.Name)
					{
						table.Tag = row;
						table.BackColor = Color.Red;
					}
				}
				table.Click += new EventHandler(Table_Click);
				TablesflowLayoutPanel.Controls.Add(table);
			}
		}

		private void Table_Click(object sender, EventArgs e)
		{
			Button table = (Button)sender;
			DataRow tablebill = table.Tag as DataRow;
			if (BilNo != null)
			{
				DbAccess.WithFourparameters("USP_Send_Bill_To_Table", "@BillNo", "@TableNo", "@NoofPersion", "@EmID", BilNo, table.Name, ResturentsVersionClass.NoofPerson ?? "", ActiveEmployedetails.EmID);
			}
			else if (tablebill != null)
			{
				ResturentsVersionClass.ReadyforprintBillNo = tablebill["BillNo"].ToString();
				ResturentsVersionClass.Table = table.Name;
				ResturentsVersionClass.NoofPerson = tablebill["NoofPersion"].ToString();
				ResturentsVersionClass.isreadyforprint = true;
				DbAccess.Oneperameter("USP_Free_Table", ResturentsVersionClass.ReadyforprintBillNo, "@BillNo");
			}
			else
			{
				new MexgBox { MessageTxt = "This table has no bill, and there is no bill to send", MsgType = "Warn" }.ShowDialog();
				return;
			}
			Close();
		}

		private void InitializeComponent()
		{
			TablesflowLayoutPanel = new FlowLayoutPanel();
			SuspendLayout();
			TablesflowLayoutPanel.Dock = DockStyle.Fill;
			TablesflowLayoutPanel.AutoScroll = true;
			ClientSize = new Size(800, 500);
			Controls.Add(TablesflowLayoutPanel);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Tables";
			Load += new EventHandler(ShowTables_Load);
			ResumeLayout(false);
		}
	}
}
