/*
 * Checks that the amount parses as a number above zero, warning and staying open otherwise. It
 * then saves one row through USP_Insert_Expense with the signed-in employee's ID and closes.
 */
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RetailShop_POS
{
	/// <summary>
	/// Records money paid out of the till: a payout or an expense, its amount and what it was for,
	/// under the signed-in employee.
	/// </summary>
	public class ExpenseForm : Form
	{
		public ComboBox TypecomboBox;

		public TextBox AmounttextBox;

		public TextBox DetailstextBox;

		public Button Savebutton;

		public ExpenseForm()
		{
			InitializeComponent();
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			double amount;
			if (!double.TryParse(AmounttextBox.Text, out amount) || amount <= 0)
			{
				new MexgBox { MessageTxt = "Please enter the amount", MsgType = "Warn" }.ShowDialog();
				return;
			}
			// The amount is sent as typed, so "12.50" passes the check as 12.5 but goes to the
			// database as "12.50". The type comes from a drop-down list, so it is always Payout or
			// Expense.
			DbAccess.WithFourparameters("USP_Insert_Expense", "@EmID", "@ExpenseType", "@Amount", "@Details", ActiveEmployedetails.EmID, TypecomboBox.Text, AmounttextBox.Text, DetailstextBox.Text);
			Close();
		}

		private void InitializeComponent()
		{
			TypecomboBox = new ComboBox();
			AmounttextBox = new TextBox();
			DetailstextBox = new TextBox();
			Savebutton = new Button();
			SuspendLayout();
			TypecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			TypecomboBox.Items.AddRange(new object[] { "Payout", "Expense" });
			TypecomboBox.SelectedIndex = 0;
			TypecomboBox.Location = new Point(120, 15);
			TypecomboBox.Size = new Size(200, 23);
			AmounttextBox.Location = new Point(120, 50);
			AmounttextBox.Size = new Size(200, 23);
			DetailstextBox.Location = new Point(120, 85);
			DetailstextBox.Size = new Size(200, 23);
			Savebutton.Location = new Point(120, 120);
			Savebutton.Size = new Size(200, 40);
			Savebutton.Text = "Save";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			Controls.Add(new Label { Text = "Type", Location = new Point(20, 18), Size = new Size(95, 23) });
			Controls.Add(new Label { Text = "Amount", Location = new Point(20, 53), Size = new Size(95, 23) });
			Controls.Add(new Label { Text = "Details", Location = new Point(20, 88), Size = new Size(95, 23) });
			Controls.Add(TypecomboBox);
			Controls.Add(AmounttextBox);
			Controls.Add(DetailstextBox);
			Controls.Add(Savebutton);
			ClientSize = new Size(345, 175);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Payout";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
