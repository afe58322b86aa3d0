/*
 * Checks that the name is filled and that the quantities and price parse as numbers, then stores
 * one offer row through a five-parameter stored procedure.
 */
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InvenToryComputer
{
	/// <summary>
	/// Defines an offer: a unit price for a quantity band ("min-max") between two dates. The
	/// product form lists the offers and attaches the ticked ones to a product.
	/// </summary>
	public class AddNewOffer : Form
	{
		public TextBox OfferNametextBox;

		public TextBox MinQtytextBox;

		public TextBox MaxQtytextBox;

		public TextBox PricetextBox;

		public DateTimePicker StartdateTimePicker;

		public DateTimePicker EnddateTimePicker;

		public Button Savebutton;

		public AddNewOffer()
		{
			InitializeComponent();
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			if (OfferNametextBox.Text.Trim() == "" || !double.TryParse(MinQtytextBox.Text, out double min)
				|| !double.TryParse(MaxQtytextBox.Text, out double max) || !double.TryParse(PricetextBox.Text, out double price))
			{
				MexgBox msg = new MexgBox();
				msg.MessageTxt = "Please Enter the Offer Name, and the Quantities and Price as Numbers";
				msg.MsgType = "Warn";
				msg.ShowDialog();
				return;
			}
			// The band is rebuilt from the parsed numbers, so "05" and "10" go as "5-10", while
			// the price goes as typed; both dates are sent as yyyy-MM-dd text.
			DbAccess.WithFiveparameters("USP_Insert_Offer_Details", "@OfferName", "@QtyRange", "@Price", "@StartDate", "@EndDate",
				OfferNametextBox.Text.Trim(), min + "-" + max, PricetextBox.Text,
				StartdateTimePicker.Value.ToString("yyyy-MM-dd"), EnddateTimePicker.Value.ToString("yyyy-MM-dd"));
			// The form closes only after a save; a failed check keeps the entries for correction.
			Close();
		}

		private void InitializeComponent()
		{
			OfferNametextBox = new TextBox();
			MinQtytextBox = new TextBox();
			MaxQtytextBox = new TextBox();
			PricetextBox = new TextBox();
			StartdateTimePicker = new DateTimePicker();
			EnddateTimePicker = new DateTimePicker();
			Savebutton = new Button();
			SuspendLayout();
			string[] captions = { "Offer Name", "Min Qty", "Max Qty", "Unit Price", "Start Date", "End Date" };
			Control[] inputs = { OfferNametextBox, MinQtytextBox, MaxQtytextBox, PricetextBox, StartdateTimePicker, EnddateTimePicker };
			for (int n = 0; n < inputs.Length; n++)
			{
				Controls.Add(new Label { Text = captions[n], Location = new Point(20, 23 + n * 35), Size = new Size(110, 23) });
				inputs[n].Location = new Point(140, 20 + n * 35);
				inputs[n].Size = new Size(200, 23);
				Controls.Add(inputs[n]);
			}
			EnddateTimePicker.Value = DateTime.Today.AddMonths(1);
			Savebutton.Location = new Point(140, 235);
			Savebutton.Size = new Size(200, 35);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			ClientSize = new Size(360, 290);
			Controls.Add(Savebutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "New Offer";
			ResumeLayout(false);
		}
	}
}
