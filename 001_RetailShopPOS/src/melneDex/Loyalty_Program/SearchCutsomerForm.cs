/*
 * Shows a grid of card holders that is reloaded on every change of the search text. The button
 * clicked decides whether points are spent. The chosen row's values are copied into the static
 * CustomerPointsDetils, which the sale screen reads after this form closes.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Loyalty_Program
{
	/// <summary>
	/// Finds a loyalty card holder by name or telephone. With a bill (Bilamount), Add Card attaches
	/// the card to collect points and Use Points spends as many points as the bill allows (each
	/// worth SystemSettings.pointsrate); both fill CustomerPointsDetils. With onlyactivecard it
	/// only lists the cards that hold points.
	/// </summary>
	public class SearchCutsomerForm : Form
	{
		public string Bilamount { get; set; }

		public bool onlyactivecard { get; set; }

		public TextBox SearchtextBox;

		public DataGridView CardsdataGridView;

		public Button AddCardbutton;

		public Button UsePointsbutton;

		public SearchCutsomerForm()
		{
			InitializeComponent();
		}

		private void SearchCutsomerForm_Load(object sender, EventArgs e)
		{
			// In list-only mode both buttons are hidden, so the form only displays cards and
			// changes nothing.
			AddCardbutton.Visible = UsePointsbutton.Visible = !onlyactivecard;
			LoadCards(sender, e);
		}

		private void LoadCards(object sender, EventArgs e)
		{
			DataTable cards = DbAccess.Oneperameter("USP_Search_Customer_List", SearchtextBox.Text, "@Search");
			// The filter is set on the table's default view, which is what the grid shows once the
			// table is bound.
			cards.DefaultView.RowFilter = onlyactivecard ? "Points > 0" : "";
			CardsdataGridView.DataSource = cards;
		}

		private void Cardbutton_Click(object sender, EventArgs e)
		{
			DataGridViewRow row = CardsdataGridView.CurrentRow;
			if (row == null)
			{
				new MexgBox { MessageTxt = "Please select a card", MsgType = "Warn" }.ShowDialog();
				return;
			}
			double points = Convert.ToDouble(row.Cells["Points"].Value);
			double used = 0;
			// Both buttons share this handler; the sender tells them apart.
			CustomerPointsDetils.usepointsinbil = sender == UsePointsbutton;
			if (CustomerPointsDetils.usepointsinbil)
			{
				// The points used are the smaller of the card balance and the whole number of
				// points the bill covers. Example: bill 57, pointsrate 10, card 8 gives floor(5.7)
				// = 5 used and 3 remaining.
				used = Math.Min(points, Math.Floor(Convert.ToDouble(Bilamount) / Convert.ToDouble(SystemSettings.pointsrate)));
			}
			CustomerPointsDetils.CID = row.Cells["CID"].Value.ToString();
			CustomerPointsDetils.Cnmae = row.Cells["Name"].Value.ToString();
			// Points holds the points spent when they are used on this bill, and the full balance
			// when the card is only added; in that case the remaining points are 0.
			CustomerPointsDetils.Points = (CustomerPointsDetils.usepointsinbil ? used : points).ToString();
			CustomerPointsDetils.RemaningpointsafterUse = (CustomerPointsDetils.usepointsinbil ? points - used : 0).ToString();
			Close();
		}

		private void InitializeComponent()
		{
			SearchtextBox = new TextBox();
			CardsdataGridView = new DataGridView();
			AddCardbutton = new Button();
			UsePointsbutton = new Button();
			((System.ComponentModel.ISupportInitialize)CardsdataGridView).BeginInit();
			SuspendLayout();
			SearchtextBox.Location = new Point(12, 12);
			SearchtextBox.Size = new Size(300, 23);
			SearchtextBox.TextChanged += new EventHandler(LoadCards);
			CardsdataGridView.Location = new Point(12, 45);
			CardsdataGridView.Size = new Size(660, 330);
			CardsdataGridView.MultiSelect = false;
			CustomDesign.DesignDataGrid(CardsdataGridView);
			AddCardbutton.Location = new Point(12, 385);
			AddCardbutton.Size = new Size(120, 40);
			AddCardbutton.Text = "Add Card";
			AddCardbutton.Click += new EventHandler(Cardbutton_Click);
			UsePointsbutton.Location = new Point(142, 385);
			UsePointsbutton.Size = new Size(120, 40);
			UsePointsbutton.Text = "Use Points";
			UsePointsbutton.Click += new EventHandler(Cardbutton_Click);
			ClientSize = new Size(684, 437);
			Controls.Add(SearchtextBox);
			Controls.Add(CardsdataGridView);
			Controls.Add(AddCardbutton);
			Controls.Add(UsePointsbutton);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Loyalty Cards";
			Load += new EventHandler(SearchCutsomerForm_Load);
			((System.ComponentModel.ISupportInitialize)CardsdataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
