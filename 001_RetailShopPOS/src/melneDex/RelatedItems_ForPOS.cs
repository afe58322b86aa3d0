/*
 * Builds one button per related product when the form loads, each tagged with its "PID|id" code.
 * Clicking a button fills rpd and closes the form. Skip or the close box leave rpd at its
 * defaults.
 */
using melneDex.Moodels;
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex
{
	/// <summary>
	/// Offers the related products of pid when it is scanned. Choosing one answers in rpd with
	/// that product's "PID|id" code for the sale screen to add, and with whether the scanned
	/// product stays in the cart; Skip adds only the scanned product.
	/// </summary>
	public class RelatedItems_ForPOS : Form
	{
		public string pid { get; set; }

		/// <summary>
		/// The defaults are not done, zero items, keep the scanned product and an empty list, so a
		/// caller reading rpd after Skip still gets a usable answer.
		/// </summary>
		public Related_Product_details rpd { get; set; } = new Related_Product_details { isaddbaseproincart = true, addpro_barcodelist = new string[0] };

		public FlowLayoutPanel RelatedflowLayoutPanel;

		public CheckBox KeepscannedcheckBox;

		public Button Skipbutton;

		public RelatedItems_ForPOS()
		{
			InitializeComponent();
		}

		private void RelatedItems_ForPOS_Load(object sender, EventArgs e)
		{
			foreach (DataRow dr in DbAccess.Oneperameter("USP_select_realted_Prodetails", pid, "@PID").Rows)
			{
				Button button = new Button();
				button.BackColor = Color.SteelBlue;
				button.ForeColor = Color.White;
				button.Font = new Font("Verdana", 11f);
				button.Size = new Size(150, 70);
				// Each button shows the product name and sale price on two lines.
				button.Text = dr["Name"] + Environment.NewLine + dr["Saleprice"];
				button.Tag = "PID|" + dr["PID"];
				button.Click += new EventHandler(Related_Click);
				RelatedflowLayoutPanel.Controls.Add(button);
			}
		}

		private void Related_Click(object sender, EventArgs e)
		{
			rpd.isDone = true;
			rpd.count = 1;
			// Only one related product can be chosen per opening, which is why count is always set
			// to 1.
			rpd.addpro_barcodelist = new[] { ((Button)sender).Tag.ToString() };
			// The checkbox starts checked, so the scanned product stays in the cart unless the
			// user clears it.
			rpd.isaddbaseproincart = KeepscannedcheckBox.Checked;
			Close();
		}

		private void Skipbutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			RelatedflowLayoutPanel = new FlowLayoutPanel();
			KeepscannedcheckBox = new CheckBox();
			Skipbutton = new Button();
			SuspendLayout();
			RelatedflowLayoutPanel.AutoScroll = true;
			RelatedflowLayoutPanel.Location = new Point(12, 12);
			RelatedflowLayoutPanel.Size = new Size(480, 220);
			KeepscannedcheckBox.Checked = true;
			KeepscannedcheckBox.Location = new Point(12, 245);
			KeepscannedcheckBox.Size = new Size(250, 24);
			KeepscannedcheckBox.Text = "Keep the scanned item too";
			Skipbutton.BackColor = Color.Red;
			Skipbutton.ForeColor = Color.White;
			Skipbutton.Location = new Point(372, 238);
			Skipbutton.Size = new Size(120, 40);
			Skipbutton.Text = "Skip";
			Skipbutton.Click += new EventHandler(Skipbutton_Click);
			ClientSize = new Size(504, 290);
			Controls.Add(RelatedflowLayoutPanel);
			Controls.Add(KeepscannedcheckBox);
			Controls.Add(Skipbutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Related Items";
			Load += new EventHandler(RelatedItems_ForPOS_Load);
			ResumeLayout(false);
		}
	}
}
