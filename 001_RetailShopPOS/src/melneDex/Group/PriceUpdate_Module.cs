/*
 * The caller fills ProName, Price and PID, shows the dialog, and then checks isclose and
 * istemporary to decide what to do with the line. Update checks the number, then either hands the
 * typed text back or writes it to the stock through the stored procedure.
 */
using InvenToryComputer.Validation;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Group
{
	/// <summary>
	/// Changes the price of a bill line. A temporary price is handed back in TemPrice for the
	/// caller to re-add the line with; a permanent one is saved as the sale price of the
	/// product's stock. isclose stays true when the form is closed without a change.
	/// </summary>
	public class PriceUpdate_Module : Form
	{
		public string ProName { get; set; }

		public string Price { get; set; }

		public string PID { get; set; }

		public string TemPrice { get; set; }

		public bool isclose { get; set; } = true;

		public bool istemporary { get; set; }

		public Label ProNamelabel;

		public TextBox PricetextBox;

		public RadioButton TemporaryradioButton;

		public RadioButton PermanentradioButton;

		public Button Updatebutton;

		public Button Closebutton;

		public PriceUpdate_Module()
		{
			InitializeComponent();
		}

		private void PriceUpdate_Module_Load(object sender, EventArgs e)
		{
			ProNamelabel.Text = ProName;
			PricetextBox.Text = Price;
		}

		private void Updatebutton_Click(object sender, EventArgs e)
		{
			double price;
			// TryParse rejects empty or malformed text, and the form stays open so the price can
			// be corrected.
			if (!double.TryParse(PricetextBox.Text, out price))
			{
				MexgBox msg = new MexgBox();
				msg.MessageTxt = "Please enter a valid price.";
				msg.MsgType = "Warn";
				msg.ShowDialog();
				return;
			}
			istemporary = TemporaryradioButton.Checked;
			if (istemporary)
			{
				TemPrice = PricetextBox.Text;
			}
			else
			{
				// The permanent price is passed as the typed text rather than the parsed number,
				// and TemPrice is left unset on this path.
				DbAccess.Withtwoparamtere("USP_Update_Stock_Saleprice_baseon_PID", "@PID", "@Saleprice", PID, PricetextBox.Text);
			}
			// isclose is cleared only after a valid update, so both the Close button and the
			// window's close box leave it true.
			isclose = false;
			Close();
		}

		private void Closebutton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			ProNamelabel = new Label();
			PricetextBox = new TextBox();
			TemporaryradioButton = new RadioButton();
			PermanentradioButton = new RadioButton();
			Updatebutton = new Button();
			Closebutton = new Button();
			SuspendLayout();
			ProNamelabel.Font = new Font("Verdana", 12f, FontStyle.Bold);
			ProNamelabel.Location = new Point(12, 12);
			ProNamelabel.Size = new Size(330, 25);
			PricetextBox.Font = new Font("Verdana", 16f);
			PricetextBox.Location = new Point(12, 45);
			PricetextBox.Size = new Size(330, 33);
			PricetextBox.KeyPress += new KeyPressEventHandler(Ristriction.NumberwithDecimal);
			TemporaryradioButton.Checked = true;
			TemporaryradioButton.Location = new Point(12, 88);
			TemporaryradioButton.Size = new Size(160, 24);
			TemporaryradioButton.Text = "This sale only";
			PermanentradioButton.Location = new Point(182, 88);
			PermanentradioButton.Size = new Size(160, 24);
			PermanentradioButton.Text = "Permanent";
			Updatebutton.BackColor = Color.Green;
			Updatebutton.ForeColor = Color.White;
			Updatebutton.Location = new Point(12, 122);
			Updatebutton.Size = new Size(160, 45);
			Updatebutton.Text = "Update";
			Updatebutton.Click += new EventHandler(Updatebutton_Click);
			Closebutton.BackColor = Color.Red;
			Closebutton.ForeColor = Color.White;
			Closebutton.Location = new Point(182, 122);
			Closebutton.Size = new Size(160, 45);
			Closebutton.Text = "Close";
			Closebutton.Click += new EventHandler(Closebutton_Click);
			AcceptButton = Updatebutton;
			ClientSize = new Size(354, 179);
			Controls.Add(ProNamelabel);
			Controls.Add(PricetextBox);
			Controls.Add(TemporaryradioButton);
			Controls.Add(PermanentradioButton);
			Controls.Add(Updatebutton);
			Controls.Add(Closebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Price";
			Load += new EventHandler(PriceUpdate_Module_Load);
			ResumeLayout(false);
		}
	}
}
