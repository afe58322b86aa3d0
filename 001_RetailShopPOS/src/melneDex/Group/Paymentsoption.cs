/*
 * The caller sets ispayment, and PID or paymentamount, shows the dialog, and then reads BilType;
 * BilType stays null when Close is pressed. Load builds one button per choice in the flow panel,
 * and each button's Tag carries the value that Option_Click copies into BilType. The cash box and
 * card label appear only in payment mode, where typing a cash amount updates the card remainder as
 * it is typed.
 */
using melneDex.GernalClasses;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// Two choosers in one form, both answering in BilType. Offer mode (ispayment false) lists
	/// today's quantity offers of PID and answers "qtyXprice" with the lowest quantity of the
	/// chosen range. Payment mode lists the other payment names; "SPLIT PAYMENT" takes the cash
	/// part of paymentamount from CashtextBox and keeps both parts in partialpaymentclass.
	/// </summary>
	public class Paymentsoption : Form
	{
		public bool ispayment { get; set; }

		public string PID { get; set; }

		public double paymentamount { get; set; }

		public string BilType { get; set; }

		public FlowLayoutPanel OptionsflowLayoutPanel;

		public TextBox CashtextBox;

		public Label Cardlabel;

		public Button Closebutton;

		public Paymentsoption()
		{
			InitializeComponent();
		}

		private void Paymentsoption_Load(object sender, EventArgs e)
		{
			CashtextBox.Visible = Cardlabel.Visible = ispayment;
			if (ispayment)
			{
				// Each name is both the caption and the returned value, so callers must compare
				// BilType against these exact strings.
				foreach (string name in new[] { "Cheque", "Bank Transfer", "Online Payment", "SPLIT PAYMENT" })
				{
					AddOption(name, name);
				}
				return;
			}
			foreach (DataRow dr in DbAccess.withondatonestringeperameter("USP_Select_active_offers_baseon_PID", DateTime.Now.Date, PID, "@TodayDate", "@PID").Rows)
			{
				// The caption is column 2, then " @ ", then column 1. The value keeps only the
				// text of column 2 before its first '-', so a row with "3-5" and 10 shows "3-5 @
				// 10" and returns "3X10".
				AddOption(dr[2] + " @ " + dr[1], dr[2].ToString().Split('-')[0] + "X" + dr[1]);
			}
		}

		private void AddOption(string text, string value)
		{
			Button button = new Button();
			button.BackColor = Color.SteelBlue;
			button.ForeColor = Color.White;
			button.Font = new Font("Verdana", 11f);
			button.Size = new Size(150, 60);
			button.Text = text;
			button.Tag = value;
			button.Click += new EventHandler(Option_Click);
			OptionsflowLayoutPanel.Controls.Add(button);
		}

		private void Option_Click(object sender, EventArgs e)
		{
			string value = ((Button)sender).Tag.ToString();
			if (value == "SPLIT PAYMENT")
			{
				double cash;
				// The cash must lie between 0 and the bill total, so the card part worked out
				// below can't be negative; with a total of 50 and cash of 20, the card part is 30.
				if (!double.TryParse(CashtextBox.Text, out cash) || cash < 0 || cash > paymentamount)
				{
					MexgBox msg = new MexgBox();
					msg.MessageTxt = "Please enter the cash part, from 0 to " + paymentamount + ".";
					msg.MsgType = "Warn";
					msg.ShowDialog();
					return;
				}
				partialpaymentclass.cashpayment = cash;
				partialpaymentclass.carfmadepayment = paymentamount - cash;
			}
			BilType = value;
			Close();
		}

		private void CashtextBox_TextChanged(object sender, EventArgs e)
		{
			double cash;
			// Text that can't be parsed, such as an empty box, resets the label to a bare "Card:";
			// 12.5 typed against 40 shows "Card: 27.50".
			Cardlabel.Text = double.TryParse(CashtextBox.Text, out cash) ? "Card: " + (paymentamount - cash).ToString("0.00") : "Card:";
		}

		private void Closebutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			OptionsflowLayoutPanel = new FlowLayoutPanel();
			CashtextBox = new TextBox();
			Cardlabel = new Label();
			Closebutton = new Button();
			SuspendLayout();
			OptionsflowLayoutPanel.AutoScroll = true;
			OptionsflowLayoutPanel.Location = new Point(12, 12);
			OptionsflowLayoutPanel.Size = new Size(480, 200);
			CashtextBox.Font = new Font("Verdana", 14f);
			CashtextBox.Location = new Point(12, 222);
			CashtextBox.Size = new Size(150, 30);
			CashtextBox.TextChanged += new EventHandler(CashtextBox_TextChanged);
			Cardlabel.Font = new Font("Verdana", 12f);
			Cardlabel.Location = new Point(172, 225);
			Cardlabel.Size = new Size(180, 25);
			Cardlabel.Text = "Card:";
			Closebutton.BackColor = Color.Red;
			Closebutton.ForeColor = Color.White;
			Closebutton.Location = new Point(372, 218);
			Closebutton.Size = new Size(120, 40);
			Closebutton.Text = "Close";
			Closebutton.Click += new EventHandler(Closebutton_Click);
			ClientSize = new Size(504, 270);
			Controls.Add(OptionsflowLayoutPanel);
			Controls.Add(CashtextBox);
			Controls.Add(Cardlabel);
			Controls.Add(Closebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Options";
			Load += new EventHandler(Paymentsoption_Load);
			ResumeLayout(false);
		}
	}
}
