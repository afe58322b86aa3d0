/*
 * A modal dialog that accepts only a whole number above zero, stores it as text in the static
 * ResturentsVersionClass.NoofPerson and closes. Closing the dialog in any other way leaves that
 * field as it was.
 */
using melneDex.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Resturent
{
	/// <summary>
	/// Asks how many guests sit at a dine-in order and keeps the number in
	/// ResturentsVersionClass.NoofPerson (printed on the receipt and stored with the table).
	/// </summary>
	public class NoofPeople : Form
	{
		private Label label1;

		public TextBox NoofPeopletextBox;

		public Button OKbutton;

		public NoofPeople()
		{
			InitializeComponent();
		}

		private void OKbutton_Click(object sender, EventArgs e)
		{
			int people;
			// Blank, non-numeric, 0 and negative input all warn and keep the dialog open, and the
			// Enter key reaches this handler through AcceptButton.
			if (!int.TryParse(NoofPeopletextBox.Text, out people) || people <= 0)
			{
				new MexgBox { MessageTxt = "Please enter the number of people", MsgType = "Warn" }.ShowDialog();
				return;
			}
			ResturentsVersionClass.NoofPerson = people.ToString();
			Close();
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			NoofPeopletextBox = new TextBox();
			OKbutton = new Button();
			SuspendLayout();
			label1.Location = new Point(20, 23);
			label1.Size = new Size(130, 23);
			label1.Text = "Number of people";
			NoofPeopletextBox.Location = new Point(155, 20);
			NoofPeopletextBox.Size = new Size(80, 23);
			OKbutton.Location = new Point(155, 55);
			OKbutton.Size = new Size(80, 35);
			OKbutton.Text = "OK";
			OKbutton.Click += new EventHandler(OKbutton_Click);
			AcceptButton = OKbutton;
			ClientSize = new Size(260, 105);
			Controls.Add(label1);
			Controls.Add(NoofPeopletextBox);
			Controls.Add(OKbutton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Dine In";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
