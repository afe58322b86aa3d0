/*
 * Checks the scanned voucher against the database and, only when every check passes, hands its
 * number, amount and name back through the public properties and closes. Any failure shows a
 * warning and leaves the form open so another number can be scanned.
 */
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// Looks up a scanned voucher number. An unused, unexpired voucher whose minimum bill amount
	/// totalbilamount reaches sets isusevoucher, with its number, amount and name.
	/// </summary>
	public class ScanVoucherNo_Form : Form
	{
		public double totalbilamount { get; set; }

		public bool isusevoucher { get; set; }

		public string cardnumber { get; set; }

		public string discountamount { get; set; }

		public string VoucherName { get; set; }

		public TextBox VoucherNotextBox;

		public Button Checkbutton;

		public Button Closebutton;

		public ScanVoucherNo_Form()
		{
			InitializeComponent();
		}

		private void Checkbutton_Click(object sender, EventArgs e)
		{
			DataTable dt = DbAccess.Oneperameter("USP_Select_Voucher_baseon_VoucherNo", VoucherNotextBox.Text.Trim(), "@VoucherNumber");
			string problem = null;
			// The checks run in order and stop at the first problem: no row, then the used flag,
			// then expiry, then the minimum bill. For example, MinBillAmount 50 with
			// totalbilamount 40 gives the minimum-bill warning.
			if (dt.Rows.Count == 0)
			{
				problem = "Voucher not found.";
			}
			else if (dt.Rows[0]["isused"].ToString() == "1")
			{
				problem = "This voucher is already used.";
			}
			else if (Convert.ToDateTime(dt.Rows[0]["ExpDate"]) < DateTime.Now.Date)
			{
				problem = "This voucher is expired.";
			}
			else if (totalbilamount < Convert.ToDouble(dt.Rows[0]["MinBillAmount"]))
			{
				problem = "The bill must be at least " + dt.Rows[0]["MinBillAmount"] + " to use this voucher.";
			}
			if (problem != null)
			{
				MexgBox msg = new MexgBox();
				msg.MessageTxt = problem;
				msg.MsgType = "Warn";
				msg.ShowDialog();
				return;
			}
			// The caller should test isusevoucher first, because the other three properties are
			// set only on this path.
			isusevoucher = true;
			cardnumber = dt.Rows[0]["VoucherNumber"].ToString();
			discountamount = dt.Rows[0]["Amount"].ToString();
			VoucherName = dt.Rows[0]["VoucherName"].ToString();
			Close();
		}

		private void Closebutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			VoucherNotextBox = new TextBox();
			Checkbutton = new Button();
			Closebutton = new Button();
			SuspendLayout();
			VoucherNotextBox.Font = new Font("Verdana", 16f);
			VoucherNotextBox.Location = new Point(12, 12);
			VoucherNotextBox.Size = new Size(330, 33);
			Checkbutton.BackColor = Color.Green;
			Checkbutton.ForeColor = Color.White;
			Checkbutton.Location = new Point(12, 55);
			Checkbutton.Size = new Size(160, 45);
			Checkbutton.Text = "Use Voucher";
			Checkbutton.Click += new EventHandler(Checkbutton_Click);
			Closebutton.BackColor = Color.Red;
			Closebutton.ForeColor = Color.White;
			Closebutton.Location = new Point(182, 55);
			Closebutton.Size = new Size(160, 45);
			Closebutton.Text = "Close";
			Closebutton.Click += new EventHandler(Closebutton_Click);
			AcceptButton = Checkbutton;
			ClientSize = new Size(354, 112);
			Controls.Add(VoucherNotextBox);
			Controls.Add(Checkbutton);
			Controls.Add(Closebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Scan Voucher No";
			ResumeLayout(false);
		}
	}
}
