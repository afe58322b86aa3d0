/*
 * The caller sets pro to a product ID before showing the form, and Load runs two lookups on it:
 * product details first, then stock. With no product row the form opens with empty labels and no
 * picture. With no stock row the price and quantity labels stay blank.
 */
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// Shows the product whose PID is in pro: picture, name, description, product info and
	/// ingredients, and the sale price and available quantity of its first stock row.
	/// </summary>
	public class Producst_InfoScreen : Form
	{
		public string pro { get; set; }

		public PictureBox ProductpictureBox;

		public Label Namelabel;

		public Label Pricelabel;

		public Label Qtylabel;

		public Label Infolabel;

		public Producst_InfoScreen()
		{
			InitializeComponent();
		}

		private void Producst_InfoScreen_Load(object sender, EventArgs e)
		{
			DataTable dt = DbAccess.Oneperameter("USP_Select_prodetilBaseOn_ProID", pro, "@PID");
			if (dt.Rows.Count == 0)
			{
				return;
			}
			DataRow dr = dt.Rows[0];
			Namelabel.Text = dr["Name"].ToString();
			Infolabel.Text = dr["PDescription"] + Environment.NewLine + dr["ProductInfo"] + Environment.NewLine + dr["Ingredient"];
			// The pattern test skips a DBNull or zero-length image, so Image.FromStream only ever
			// receives actual bytes.
			if (dr["PImage"] is byte[] image && image.Length > 0)
			{
				ProductpictureBox.Image = Image.FromStream(new MemoryStream(image));
			}
			DataTable stock = DbAccess.Oneperameter("USP_Select_StockInf", pro, "@proid");
			if (stock.Rows.Count > 0)
			{
				// Price and quantity are read by position, columns 3 and 4 of the first stock row,
				// so the procedure must keep that column order.
				Pricelabel.Text = "Price: " + stock.Rows[0][3];
				Qtylabel.Text = "Available Qty: " + stock.Rows[0][4];
			}
		}

		private void InitializeComponent()
		{
			ProductpictureBox = new PictureBox();
			Namelabel = new Label();
			Pricelabel = new Label();
			Qtylabel = new Label();
			Infolabel = new Label();
			SuspendLayout();
			ProductpictureBox.BorderStyle = BorderStyle.FixedSingle;
			ProductpictureBox.Location = new Point(12, 12);
			ProductpictureBox.Size = new Size(200, 200);
			ProductpictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			Namelabel.Font = new Font("Verdana", 14f, FontStyle.Bold);
			Namelabel.Location = new Point(225, 12);
			Namelabel.Size = new Size(360, 30);
			Pricelabel.Font = new Font("Verdana", 12f);
			Pricelabel.Location = new Point(225, 50);
			Pricelabel.Size = new Size(360, 25);
			Qtylabel.Font = new Font("Verdana", 12f);
			Qtylabel.Location = new Point(225, 80);
			Qtylabel.Size = new Size(360, 25);
			Infolabel.Font = new Font("Verdana", 10f);
			Infolabel.Location = new Point(225, 115);
			Infolabel.Size = new Size(360, 200);
			ClientSize = new Size(600, 330);
			Controls.Add(ProductpictureBox);
			Controls.Add(Namelabel);
			Controls.Add(Pricelabel);
			Controls.Add(Qtylabel);
			Controls.Add(Infolabel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Product Info";
			Load += new EventHandler(Producst_InfoScreen_Load);
			ResumeLayout(false);
		}
	}
}
