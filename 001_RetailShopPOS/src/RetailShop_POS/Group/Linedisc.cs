/*
 * Collects a whole-bill discount in a modal dialog. The caller sets billamount, and DisreasonID if
 * it has one, before ShowDialog, then reads discount, DisreasonID and disreason after it closes.
 * Load labels the field and loads the reasons, and OK checks the range before it writes anything
 * back.
 */
using InvenToryComputer.Validation;
using RetailShop_POS.GernalClasses;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS.Group
{
	/// <summary>
	/// Takes the whole-bill discount, as a percentage or an amount as the discountoption setting
	/// says, and its reason from the discount-reason table. Closing it leaves discount null and
	/// the reason as it came in.
	/// </summary>
	public class Linedisc : Form
	{
		public string billamount { get; set; }

		public string DisreasonID { get; set; }

		public string disreason { get; set; }

		public string discount { get; set; }

		public Label Billamountlabel;

		public TextBox DiscounttextBox;

		public ComboBox ReasoncomboBox;

		public Button OKbutton;

		public Button Closebutton;

		public Linedisc()
		{
			InitializeComponent();
		}

		private void Linedisc_Load(object sender, EventArgs e)
		{
			// The wording follows the same discountoption test that sets the limit in
			// OKbutton_Click, so the label and the check switch together.
			Billamountlabel.Text = (SystemSettings.discountoption == "Amount" ? "Discount amount" : "Discount %") + "   Bill: " + billamount;
			ReasoncomboBox.DisplayMember = "Label";
			ReasoncomboBox.ValueMember = "ID";
			ReasoncomboBox.DataSource = DbAccess.withoutperameter("USP_Select_Discount_Reason");
			// Binding the data source selects its first row, and -1 clears that, so no reason
			// shows as chosen unless DisreasonID restores one below.
			ReasoncomboBox.SelectedIndex = -1;
			if (!string.IsNullOrEmpty(DisreasonID))
			{
				// SelectedValue is matched against the ID column as an int, so DisreasonID must
				// hold a whole number.
				ReasoncomboBox.SelectedValue = Convert.ToInt32(DisreasonID);
			}
		}

		private void OKbutton_Click(object sender, EventArgs e)
		{
			double value;
			// In Amount mode the cap is the bill itself, so with a bill of 250 any entry from 0 to
			// 250 passes. In percentage mode, or with no bill amount, the cap is 100, so 120 is
			// refused.
			double limit = SystemSettings.discountoption == "Amount" && billamount != null ? Convert.ToDouble(billamount) : 100;
			if (!double.TryParse(DiscounttextBox.Text, out value) || value < 0 || value > limit)
			{
				MexgBox msg = new MexgBox();
				msg.MessageTxt = "Please enter a discount from 0 to " + limit + ".";
				msg.MsgType = "Warn";
				msg.ShowDialog();
				return;
			}
			// The text is kept as typed, not as the parsed value, so the caller converts it again.
			discount = DiscounttextBox.Text;
			// With no reason chosen, both reason fields keep what the caller passed in.
			if (ReasoncomboBox.SelectedIndex >= 0)
			{
				DisreasonID = ReasoncomboBox.SelectedValue.ToString();
				disreason = ReasoncomboBox.Text;
			}
			Close();
		}

		private void Closebutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			Billamountlabel = new Label();
			DiscounttextBox = new TextBox();
			ReasoncomboBox = new ComboBox();
			OKbutton = new Button();
			Closebutton = new Button();
			SuspendLayout();
			Billamountlabel.Font = new Font("Verdana", 11f);
			Billamountlabel.Location = new Point(12, 12);
			Billamountlabel.Size = new Size(330, 25);
			DiscounttextBox.Font = new Font("Verdana", 16f);
			DiscounttextBox.Location = new Point(12, 42);
			DiscounttextBox.Size = new Size(330, 33);
			DiscounttextBox.KeyPress += new KeyPressEventHandler(Ristriction.NumberwithDecimal);
			ReasoncomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ReasoncomboBox.Font = new Font("Verdana", 11f);
			ReasoncomboBox.Location = new Point(12, 85);
			ReasoncomboBox.Size = new Size(330, 26);
			OKbutton.BackColor = Color.Green;
			OKbutton.ForeColor = Color.White;
			OKbutton.Location = new Point(12, 122);
			OKbutton.Size = new Size(160, 45);
			OKbutton.Text = "OK";
			OKbutton.Click += new EventHandler(OKbutton_Click);
			Closebutton.BackColor = Color.Red;
			Closebutton.ForeColor = Color.White;
			Closebutton.Location = new Point(182, 122);
			Closebutton.Size = new Size(160, 45);
			Closebutton.Text = "Close";
			Closebutton.Click += new EventHandler(Closebutton_Click);
			AcceptButton = OKbutton;
			ClientSize = new Size(354, 179);
			Controls.Add(Billamountlabel);
			Controls.Add(DiscounttextBox);
			Controls.Add(ReasoncomboBox);
			Controls.Add(OKbutton);
			Controls.Add(Closebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Discount";
			Load += new EventHandler(Linedisc_Load);
			ResumeLayout(false);
		}
	}
}
