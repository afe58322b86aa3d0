/*
 * Builds one tile per tanning bed when the form loads. Active beds are fetched once, then every
 * category row of type "Tanning Bed" becomes a tile. Each tile is checked against the active rows,
 * and a match copies the customer, start time, minutes and remaining seconds onto it and turns it
 * red. Beds with no match keep the tile's default state.
 */
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.TanningSystem
{
	/// <summary>
	/// The tanning room: one beddesignUserControl per bed (the "Tanning Bed" entries of the
	/// category list). Beds still in use in the database (Active_Tanning_Bed) come back busy, with
	/// their customer and the seconds left.
	/// </summary>
	public class BadroomsForm : Form
	{
		public FlowLayoutPanel BedsflowLayoutPanel;

		public BadroomsForm()
		{
			InitializeComponent();
		}

		private void BadroomsForm_Load(object sender, EventArgs e)
		{
			DataTable active = DbAccess.withoutperameter("USP_Select_Active_Tanning_Beds");
			foreach (DataRow bed in DbAccess.Oneperameter("USP_Select_Category", "Tanning Bed", "@CatType").Rows)
			{
				beddesignUserControl tile = new beddesignUserControl();
				tile.bedname = bed["Name"].ToString();
				tile.buutontext = "Station " + tile.bedname;
				// This nested scan costs beds × active rows, and if two active rows share one
				// bedno, the last row's values stay on the tile.
				foreach (DataRow busy in active.Rows)
				{
					// The match is an exact string compare of bedno with the bed's Name, so bed
					// "3" matches "3" but not "03".
					if (busy["bedno"].ToString() == tile.bedname)
					{
						tile.isbusybed = true;
						tile.remaningtime = Convert.ToInt32(busy["Remaningseconds"]);
						tile.CID = busy["CID"].ToString();
						tile.customername = busy["Cname"].ToString();
						tile.starttime = busy["Startingtime"].ToString();
						tile.availableminuts = busy["availableminuts"].ToString();
						tile.Usedminuts = busy["usedminuts"].ToString();
						tile.btnbackcolor = Color.Red;
					}
				}
				// Tiles keep the category query's row order and wrap left to right in the panel.
				BedsflowLayoutPanel.Controls.Add(tile);
			}
		}

		private void InitializeComponent()
		{
			BedsflowLayoutPanel = new FlowLayoutPanel();
			SuspendLayout();
			BedsflowLayoutPanel.Dock = DockStyle.Fill;
			BedsflowLayoutPanel.AutoScroll = true;
			ClientSize = new Size(800, 500);
			Controls.Add(BedsflowLayoutPanel);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Tanning Beds";
			Load += new EventHandler(BadroomsForm_Load);
			ResumeLayout(false);
		}
	}
}
