/*
 * Shows the bill to the customer in a borderless window. The sale forms drive it: they clear it
 * with Emptylistview, add each line with additems, and then write the totals with Billdetils.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex
{
	/// <summary>
	/// The customer-facing window on the second screen: the bill's lines and its totals, refilled
	/// by the sale forms after every change.
	/// </summary>
	public class CustomerDisplay : Form
	{
		private IContainer components = null;

		public ListView ItemslistView;

		private ColumnHeader Srcolumn, Namecolumn, Qtycolumn, Amountcolumn;

		private TableLayoutPanel Totalspanel;

		public Label SubTotallabel, Discountlabel, Totallabel, Paidlabel;

		public CustomerDisplay()
		{
			InitializeComponent();
		}

		public void Emptylistview()
		{
			ItemslistView.Items.Clear();
			// This blanks the totals as well, so they stay empty until Billdetils is called again.
			SubTotallabel.Text = Discountlabel.Text = Totallabel.Text = Paidlabel.Text = "";
		}

		public void additems(string sr, string name, string qty, string amount)
		{
			ItemslistView.Items.Add(new ListViewItem(new[] { sr, name, qty, amount }));
			// Scrolls to the newest line, so the last item stays in view on a long bill.
			ItemslistView.EnsureVisible(ItemslistView.Items.Count - 1);
		}

		/// <summary>
		/// Values are shown as given, with no formatting or arithmetic. Note that discount is the
		/// last parameter but appears second on screen.
		/// </summary>
		public void Billdetils(string subtotal, string total, string paid, string discount)
		{
			SubTotallabel.Text = "Sub Total: " + subtotal;
			Discountlabel.Text = "Discount: " + discount;
			Totallabel.Text = "Total: " + total;
			Paidlabel.Text = "Paid: " + paid;
		}

		/// <summary>
		/// Disposes the designer container when there is one, then the form and its controls.
		/// </summary>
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
			this.ItemslistView = new ListView();
			this.Srcolumn = new ColumnHeader { Text = "No", Width = 60 };
			this.Namecolumn = new ColumnHeader { Text = "Item", Width = 420 };
			this.Qtycolumn = new ColumnHeader { Text = "Qty", Width = 100 };
			this.Amountcolumn = new ColumnHeader { Text = "Amount", Width = 160 };
			this.Totalspanel = new TableLayoutPanel();
			this.SubTotallabel = new Label();
			this.Discountlabel = new Label();
			this.Totallabel = new Label();
			this.Paidlabel = new Label();
			this.Totalspanel.SuspendLayout();
			base.SuspendLayout();
			this.ItemslistView.Columns.AddRange(new[] { this.Srcolumn, this.Namecolumn, this.Qtycolumn, this.Amountcolumn });
			this.ItemslistView.Dock = DockStyle.Fill;
			this.ItemslistView.Font = new Font("Verdana", 14.25f);
			this.ItemslistView.FullRowSelect = true;
			this.ItemslistView.GridLines = true;
			this.ItemslistView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.ItemslistView.Name = "ItemslistView";
			this.ItemslistView.View = View.Details;
			this.Totalspanel.ColumnCount = 2;
			this.Totalspanel.RowCount = 2;
			this.Totalspanel.Controls.Add(this.SubTotallabel, 0, 0);
			this.Totalspanel.Controls.Add(this.Discountlabel, 1, 0);
			this.Totalspanel.Controls.Add(this.Totallabel, 0, 1);
			this.Totalspanel.Controls.Add(this.Paidlabel, 1, 1);
			this.Totalspanel.Dock = DockStyle.Bottom;
			this.Totalspanel.Name = "Totalspanel";
			this.Totalspanel.Size = new Size(760, 100);
			foreach (Label label in new[] { this.SubTotallabel, this.Discountlabel, this.Totallabel, this.Paidlabel })
			{
				label.AutoSize = true;
				label.Font = new Font("Verdana", 18f, FontStyle.Bold);
				label.ForeColor = Color.White;
			}
			this.Totalspanel.BackColor = Color.SteelBlue;
			base.ClientSize = new Size(760, 560);
			base.Controls.Add(this.ItemslistView);
			base.Controls.Add(this.Totalspanel);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "CustomerDisplay";
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "Customer Display";
			this.Totalspanel.ResumeLayout(false);
			this.Totalspanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
