/*
 * Lets the cashier pick one stock row of a product and writes it straight to the database as a
 * sold line of the open bill. The caller sets PID, BilID, the VAT fields and the three flags
 * before showing the form. Load uses PID and the flags, and Add uses the rest. Each Add inserts
 * exactly one line and then closes the form.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS.Group
{
	/// <summary>
	/// Lists the stock rows (size, colour, quantity, price) of a sized or coloured product; the
	/// chosen row is added to bill BilID as one sold line, at the price in
	/// additemwithsaleamounttextBox when that is filled, else at the row's sale price.
	/// </summary>
	public class SizesandcolordforsaleForm : Form
	{
		public string PID { get; set; }

		public string BilID { get; set; }

		/// <summary>
		/// A percentage as text, such as "15". Addbutton_Click divides it by 100.
		/// </summary>
		public string Vatpercentage { get; set; }

		/// <summary>
		/// Compared with "Exclude" and "Include" when the line total is worked out.
		/// </summary>
		public string VatState { get; set; }

		public bool Issized { get; set; }

		public bool isexpire { get; set; }

		public bool Iscolored { get; set; }

		public TextBox additemwithsaleamounttextBox;

		public DataGridView StockdataGridView;

		public Button Addbutton;

		public Button Closebutton;

		private Label label1;

		public SizesandcolordforsaleForm()
		{
			InitializeComponent();
		}

		private void SizesandcolordforsaleForm_Load(object sender, EventArgs e)
		{
			CustomDesign.DesignDataGrid(StockdataGridView);
			// The result must carry the SID, Purchaseprice, Brand, Size, Color and ExpDate
			// columns, which are hidden or shown by name below. It must also carry Saleprice,
			// which Addbutton_Click reads.
			StockdataGridView.DataSource = DbAccess.Oneperameter("USP_Select_SizeandColorStock_baseon_PID", PID, "@PID");
			// SID, purchase price and brand stay hidden but still reach Addbutton_Click through
			// the bound row.
			StockdataGridView.Columns["SID"].Visible = false;
			StockdataGridView.Columns["Purchaseprice"].Visible = false;
			StockdataGridView.Columns["Brand"].Visible = false;
			StockdataGridView.Columns["Size"].Visible = Issized;
			StockdataGridView.Columns["Color"].Visible = Iscolored;
			StockdataGridView.Columns["ExpDate"].Visible = isexpire;
		}

		private void Addbutton_Click(object sender, EventArgs e)
		{
			if (StockdataGridView.CurrentRow == null)
			{
				Warn("Please select a size or colour.");
				return;
			}
			// Reading the bound DataRowView rather than the visible cells also gives the hidden
			// columns.
			DataRowView row = (DataRowView)StockdataGridView.CurrentRow.DataBoundItem;
			// A null ExpDate counts as never expiring. The check compares dates only, so a row
			// that expires today already warns.
			if (isexpire && row["ExpDate"] != DBNull.Value && DateTime.Now.Date >= Convert.ToDateTime(row["ExpDate"]))
			{
				// As on the sale screen, an expired row is only warned about and still sold.
				Warn("Please Check Expiry Date.Your Product is Expired Now.");
			}
			double purchaseprice = Convert.ToDouble(row["Purchaseprice"]);
			// A typed price overrides the stock price for this one line only, and the text must be
			// numeric.
			double saleprice = additemwithsaleamounttextBox.Text != string.Empty ? Convert.ToDouble(additemwithsaleamounttextBox.Text) : Convert.ToDouble(row["Saleprice"]);
			// Worked example: a price of 200 at 15 percent gives a VAT of 30.
			double vat = Convert.ToDouble(Vatpercentage) / 100 * saleprice;
			// With that VAT, Exclude gives a total of 230, and Include keeps the total at 200.
			double total = VatState == "Exclude" ? saleprice + vat : (VatState == "Include" ? saleprice : 0);
			using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
			{
				con.Open();
				using (SqlCommand cmd = new SqlCommand("USP_Insert_Sold_Items", con))
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddWithValue("@BilNo", BilID);
					cmd.Parameters.AddWithValue("@PID", PID);
					cmd.Parameters.AddWithValue("@Rate", saleprice);
					// Each Add sells exactly one unit, so the rate and the amount are the same
					// price.
					cmd.Parameters.AddWithValue("@Qty", 1.0);
					cmd.Parameters.AddWithValue("@Amount", saleprice);
					// Profit is per unit: a line sold at 200 with a purchase price of 150 records
					// 50.
					cmd.Parameters.AddWithValue("@Profit", saleprice - purchaseprice);
					cmd.Parameters.AddWithValue("@Vatamount", vat);
					cmd.Parameters.AddWithValue("@totalamountwithvat", total);
					cmd.Parameters.AddWithValue("@Purchaseprice", purchaseprice);
					cmd.Parameters.AddWithValue("@Gname", "0");
					cmd.Parameters.AddWithValue("@KitchenStatus", "Yes");
					cmd.Parameters.AddWithValue("@BrandNameforgrp", row["Brand"].ToString());
					cmd.Parameters.AddWithValue("@IMINo", "");
					cmd.Parameters.AddWithValue("@IsPromotionpro", "0");
					cmd.Parameters.AddWithValue("@PromotionID", "");
					// The chosen stock row's SID goes in as @Psr.
					cmd.Parameters.AddWithValue("@Psr", row["SID"].ToString());
					cmd.ExecuteNonQuery();
				}
			}
			// The form closes after one line is written.
			Close();
		}

		private void Warn(string text)
		{
			MexgBox msg = new MexgBox();
			msg.MessageTxt = text;
			msg.MsgType = "Warn";
			msg.ShowDialog();
		}

		private void Closebutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			StockdataGridView = new DataGridView();
			label1 = new Label();
			additemwithsaleamounttextBox = new TextBox();
			Addbutton = new Button();
			Closebutton = new Button();
			((System.ComponentModel.ISupportInitialize)StockdataGridView).BeginInit();
			SuspendLayout();
			StockdataGridView.AllowUserToAddRows = false;
			StockdataGridView.Location = new Point(12, 12);
			StockdataGridView.MultiSelect = false;
			StockdataGridView.ReadOnly = true;
			StockdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			StockdataGridView.Size = new Size(560, 250);
			label1.Location = new Point(12, 275);
			label1.Size = new Size(150, 23);
			label1.Text = "Sale price";
			additemwithsaleamounttextBox.Font = new Font("Verdana", 12f);
			additemwithsaleamounttextBox.Location = new Point(165, 272);
			additemwithsaleamounttextBox.Size = new Size(150, 27);
			Addbutton.BackColor = Color.Green;
			Addbutton.ForeColor = Color.White;
			Addbutton.Location = new Point(330, 268);
			Addbutton.Size = new Size(116, 40);
			Addbutton.Text = "Add";
			Addbutton.Click += new EventHandler(Addbutton_Click);
			Closebutton.BackColor = Color.Red;
			Closebutton.ForeColor = Color.White;
			Closebutton.Location = new Point(456, 268);
			Closebutton.Size = new Size(116, 40);
			Closebutton.Text = "Close";
			Closebutton.Click += new EventHandler(Closebutton_Click);
			ClientSize = new Size(584, 320);
			Controls.Add(StockdataGridView);
			Controls.Add(label1);
			Controls.Add(additemwithsaleamounttextBox);
			Controls.Add(Addbutton);
			Controls.Add(Closebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Size / Colour";
			Load += new EventHandler(SizesandcolordforsaleForm_Load);
			((System.ComponentModel.ISupportInitialize)StockdataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
