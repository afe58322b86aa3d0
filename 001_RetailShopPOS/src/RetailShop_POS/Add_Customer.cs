/*
 * Nine text boxes, each named after its column, carry the customer both ways: Load fills them from
 * the CID's row and Save sends them as same-named stored procedure parameters, taking the returned
 * CID back. In caller-ID mode Load first clears the shared CallerIDNo fields, puts the caller's
 * number in Telephone and looks the CID up from it. After a save, or after an old bill is chosen,
 * HandBackCaller writes CID and name into CallerIDNo. The boxes array is built in
 * InitializeComponent, so it exists before Load or Save use it.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS
{
	/// <summary>
	/// Adds a customer, or edits the one whose CID is set. In caller-ID mode (IscolerID) it starts
	/// from the caller's number (CallerIDNo.CallerNo), opens that customer if the number is known,
	/// and hands the saved customer back in CallerIDNo.CID and CallerIDNo.Name; the caller's old bill
	/// can be chosen for editing (EditcustmerBillDetails, BillNoforEDIT).
	/// </summary>
	public class Add_Customer : Form
	{
		public bool IscolerID { get; set; }

		public bool EditcustmerBillDetails { get; set; }

		public string BillNoforEDIT { get; set; }

		public string CID { get; set; }

		public TextBox FirstNametextBox;

		public TextBox LastNametextBox;

		public TextBox TelephonetextBox;

		public TextBox HouseNotextBox;

		public TextBox AddresstextBox;

		public TextBox AreatextBox;

		public TextBox CitytextBox;

		public TextBox CreditLimittextBox;

		public TextBox DiscounttextBox;

		public Button Savebutton;

		public Button Billsbutton;

		/// <summary>
		/// Each box is named after its column, so loading and saving go by the box names.
		/// </summary>
		private TextBox[] boxes;

		public Add_Customer()
		{
			InitializeComponent();
		}

		private void Add_Customer_Load(object sender, EventArgs e)
		{
			if (IscolerID)
			{
				// Cleared first, so closing without saving or choosing a bill hands back empty
				// values rather than an earlier customer.
				CallerIDNo.CID = "";
				CallerIDNo.Name = "";
				TelephonetextBox.Text = CallerIDNo.CallerNo;
				CID = DbAccess.ReturnStringoneparameter("USP_Select_CID_baseon_Telephone", CallerIDNo.CallerNo, "@Telephone");
			}
			// Shown only in caller-ID mode when the number matched a customer.
			Billsbutton.Visible = IscolerID && CID != "";
			if (!string.IsNullOrEmpty(CID))
			{
				// Requires the procedure to return at least one row for the CID; only the first is
				// read.
				DataRow customer = DbAccess.Oneperameter("USP_Select_Customer_For_Edit", CID, "@CID").Rows[0];
				foreach (TextBox box in boxes)
				{
					// The box name is the column name, e.g. CreditLimittextBox is named
					// CreditLimit and reads that column.
					box.Text = customer[box.Name].ToString();
				}
			}
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			double number;
			if (FirstNametextBox.Text.Trim() == "" || TelephonetextBox.Text.Trim() == "")
			{
				new MexgBox { MessageTxt = "Please enter the first name and the telephone", MsgType = "Warn" }.ShowDialog();
				return;
			}
			// Both boxes must parse as numbers (they start at "0"); the parsed value itself is not
			// used.
			if (!double.TryParse(CreditLimittextBox.Text, out number) || !double.TryParse(DiscounttextBox.Text, out number))
			{
				new MexgBox { MessageTxt = "Credit limit and discount must be numbers", MsgType = "Warn" }.ShowDialog();
				return;
			}
			using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
			{
				con.Open();
				using (SqlCommand cmd = new SqlCommand("USP_Save_Customer_Details", con))
				{
					cmd.CommandType = CommandType.StoredProcedure;
					// An unset CID is sent as an empty string.
					cmd.Parameters.AddWithValue("@CID", CID ?? "");
					foreach (TextBox box in boxes)
					{
						// Parameter names come from the box names, e.g. @Telephone.
						cmd.Parameters.AddWithValue("@" + box.Name, box.Text.Trim());
					}
					// The procedure's scalar result becomes the CID that HandBackCaller passes on.
					CID = Convert.ToString(cmd.ExecuteScalar());
				}
			}
			HandBackCaller();
			Close();
		}

		private void HandBackCaller()
		{
			if (IscolerID)
			{
				CallerIDNo.CID = CID;
				// The outer Trim drops the joining space when the last name is empty, e.g. "Ann" +
				// " " + "" gives "Ann".
				CallerIDNo.Name = (FirstNametextBox.Text.Trim() + " " + LastNametextBox.Text.Trim()).Trim();
			}
		}

		/// <summary>
		/// The caller's old bills; one chosen for editing closes this form as well.
		/// </summary>
		private void Billsbutton_Click(object sender, EventArgs e)
		{
			CustomerBilDetailForm bills = new CustomerBilDetailForm();
			bills.cid = CID;
			bills.Reprintbutton.Visible = false;
			bills.ShowDialog();
			// Iseditbi is set only by that form's Edit button, so Reprint or closing leaves this
			// form open.
			if (bills.Iseditbi)
			{
				EditcustmerBillDetails = true;
				BillNoforEDIT = bills.bilnoforedit;
				HandBackCaller();
				Close();
			}
		}

		private TextBox AddBox(string caption, string column, int row)
		{
			TextBox box = new TextBox();
			box.Name = column;
			// Rows are 32 pixels apart; row 2 puts the box at y 76 and its label at y 79.
			box.Location = new Point(140, 12 + row * 32);
			box.Size = new Size(220, 23);
			Controls.Add(new Label { Text = caption, Location = new Point(20, 15 + row * 32), Size = new Size(115, 23) });
			Controls.Add(box);
			return box;
		}

		private void InitializeComponent()
		{
			Savebutton = new Button();
			Billsbutton = new Button();
			SuspendLayout();
			FirstNametextBox = AddBox("First Name", "FirstName", 0);
			LastNametextBox = AddBox("Last Name", "LastName", 1);
			TelephonetextBox = AddBox("Telephone", "Telephone", 2);
			HouseNotextBox = AddBox("House No", "HouseNo", 3);
			AddresstextBox = AddBox("Address", "Address", 4);
			AreatextBox = AddBox("Post Code", "Area", 5);
			CitytextBox = AddBox("City", "City", 6);
			CreditLimittextBox = AddBox("Credit Limit", "CreditLimit", 7);
			CreditLimittextBox.Text = "0";
			DiscounttextBox = AddBox("Discount %", "Discount", 8);
			DiscounttextBox.Text = "0";
			boxes = new TextBox[] { FirstNametextBox, LastNametextBox, TelephonetextBox, HouseNotextBox, AddresstextBox, AreatextBox, CitytextBox, CreditLimittextBox, DiscounttextBox };
			Savebutton.Location = new Point(140, 305);
			Savebutton.Size = new Size(105, 40);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			Billsbutton.Location = new Point(255, 305);
			Billsbutton.Size = new Size(105, 40);
			Billsbutton.Text = "Bills";
			Billsbutton.Click += new EventHandler(Billsbutton_Click);
			ClientSize = new Size(385, 360);
			Controls.Add(Savebutton);
			Controls.Add(Billsbutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Add Customer";
			Load += new EventHandler(Add_Customer_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
