/*
 * Loads the bill's lines into a grid where only the Rate column can be edited. Save checks every
 * rate before writing any of them, then calls the update procedure once per row, keyed by the
 * row's Sr.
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
	/// Special prices: the lines of bill Bilno with their rate open for editing; Save writes each
	/// rate and its amount, VAT, profit and total back to the line.
	/// </summary>
	public class update_cart_itemRates : Form
	{
		public string Bilno { get; set; }

		public DataGridView ItemsdataGridView;

		public Button Savebutton;

		public update_cart_itemRates()
		{
			InitializeComponent();
		}

		private void update_cart_itemRates_Load(object sender, EventArgs e)
		{
			CustomDesign.DesignDataGrid(ItemsdataGridView);
			ItemsdataGridView.DataSource = DbAccess.Oneperameter("USP_Select_CartItems_ForSpecialPrice", Bilno, "@Bilno");
			// The whole grid is made editable first, then every column except Rate is locked
			// again.
			ItemsdataGridView.ReadOnly = false;
			foreach (DataGridViewColumn column in ItemsdataGridView.Columns)
			{
				column.ReadOnly = column.Name != "Rate";
			}
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			// Commits the cell still being typed in, so the checks below see its new value.
			ItemsdataGridView.EndEdit();
			decimal rate;
			// All rows are validated before any is written, so one bad rate stops the whole save.
			// Negative rates are refused; zero is allowed.
			foreach (DataGridViewRow row in ItemsdataGridView.Rows)
			{
				if (!decimal.TryParse(Convert.ToString(row.Cells["Rate"].Value), out rate) || rate < 0)
				{
					var exit = new MexgBox();
					exit.MessageTxt = "Please enter a valid price for " + row.Cells["Name"].Value + ".";
					exit.MsgType = "Warn";
					exit.ShowDialog();
					return;
				}
			}
			foreach (DataGridViewRow row in ItemsdataGridView.Rows)
			{
				// The rate is sent as the cell's text, not as the parsed decimal.
				DbAccess.Withtwoparamtere("USP_Update_Sold_Item_Rate", "@Sr", "@Rate", row.Cells["Sr"].Value.ToString(), Convert.ToString(row.Cells["Rate"].Value));
			}
			Close();
		}

		private void InitializeComponent()
		{
			ItemsdataGridView = new DataGridView();
			Savebutton = new Button();
			((System.ComponentModel.ISupportInitialize)ItemsdataGridView).BeginInit();
			SuspendLayout();
			ItemsdataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ItemsdataGridView.Location = new Point(12, 12);
			ItemsdataGridView.Size = new Size(560, 330);
			Savebutton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Savebutton.BackColor = Color.SeaGreen;
			Savebutton.ForeColor = Color.White;
			Savebutton.Location = new Point(452, 352);
			Savebutton.Size = new Size(120, 40);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			ClientSize = new Size(584, 404);
			Controls.Add(ItemsdataGridView);
			Controls.Add(Savebutton);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Special Price";
			Load += new EventHandler(update_cart_itemRates_Load);
			((System.ComponentModel.ISupportInitialize)ItemsdataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
