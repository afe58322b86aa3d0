/*
 * Load fills the customer list and proposes an expiry three months from today. Save checks the
 * entry, inserts it through the stored procedure and reads back the new voucher number. That
 * number is shown on the form and passed to Print_Voucher. The text fields are then cleared for
 * the next voucher, while the customer and the date stay as chosen.
 */
using melneDex.GernalClasses;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Group.Promotion
{
	/// <summary>
	/// Creates a voucher in Voucher_Details (the number comes from the database) and prints it.
	/// </summary>
	public class CreateVoucherForm : Form
	{
		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		public TextBox VoucherNametextBox;

		public TextBox AmounttextBox;

		public TextBox MinBillAmounttextBox;

		public ComboBox CustomercomboBox;

		public DateTimePicker ExpdateTimePicker;

		public Button Savebutton;

		public Label VoucherNolabel;

		public CreateVoucherForm()
		{
			InitializeComponent();
		}

		private void CreateVoucherForm_Load(object sender, EventArgs e)
		{
			CustomercomboBox.DataSource = DbAccess.withoutperameter("USP_Select_Customer_ForCombo");
			CustomercomboBox.DisplayMember = "Name";
			CustomercomboBox.ValueMember = "CID";
			// AddMonths keeps the day of the month where it can; when the target month is shorter,
			// it moves back to that month's last day.
			ExpdateTimePicker.Value = DateTime.Today.AddMonths(3);
		}

		private void Savebutton_Click(object sender, EventArgs e)
		{
			decimal amount, minbill;
			if (VoucherNametextBox.Text.Trim() == "" || !decimal.TryParse(AmounttextBox.Text, out amount) || !decimal.TryParse(MinBillAmounttextBox.Text, out minbill))
			{
				var exit = new MexgBox();
				exit.MessageTxt = "Please enter the voucher name, the amount and the minimum bill amount.";
				exit.MsgType = "Warn";
				exit.ShowDialog();
				return;
			}
			// The amounts are sent as invariant-culture strings (a dot as decimal separator) and
			// the date as yyyy-MM-dd, so the text doesn't depend on the machine's regional
			// settings. With no customer selected, Convert.ToString sends an empty string.
			DataTable dt = DbAccess.WithFiveparameters("USP_Insert_Voucher_Details", "@VoucherName", "@Amount", "@CID", "@MinBillAmount", "@ExpDate",
				VoucherNametextBox.Text.Trim(), amount.ToString(System.Globalization.CultureInfo.InvariantCulture), Convert.ToString(CustomercomboBox.SelectedValue),
				minbill.ToString(System.Globalization.CultureInfo.InvariantCulture), ExpdateTimePicker.Value.ToString("yyyy-MM-dd"));
			// The new number is read from the VoucherNumber column of the first returned row, so
			// the procedure must return at least one row with that column.
			VoucherNolabel.Text = dt.Rows[0]["VoucherNumber"].ToString();
			// Constructing Print_Voucher is the whole print call here; the instance isn't kept.
			new Print_Voucher(VoucherNolabel.Text);
			VoucherNametextBox.Text = "";
			AmounttextBox.Text = "";
			MinBillAmounttextBox.Text = "";
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			VoucherNametextBox = new TextBox();
			AmounttextBox = new TextBox();
			MinBillAmounttextBox = new TextBox();
			CustomercomboBox = new ComboBox();
			ExpdateTimePicker = new DateTimePicker();
			Savebutton = new Button();
			VoucherNolabel = new Label();
			SuspendLayout();
			label1.Location = new Point(20, 20);
			label1.Size = new Size(130, 23);
			label1.Text = "Voucher Name";
			VoucherNametextBox.Location = new Point(160, 17);
			VoucherNametextBox.Size = new Size(220, 23);
			label2.Location = new Point(20, 55);
			label2.Size = new Size(130, 23);
			label2.Text = "Amount";
			AmounttextBox.Location = new Point(160, 52);
			AmounttextBox.Size = new Size(220, 23);
			AmounttextBox.KeyPress += new KeyPressEventHandler(InvenToryComputer.Validation.Ristriction.NumberwithDecimal);
			label3.Location = new Point(20, 90);
			label3.Size = new Size(130, 23);
			label3.Text = "Min Bill Amount";
			MinBillAmounttextBox.Location = new Point(160, 87);
			MinBillAmounttextBox.Size = new Size(220, 23);
			MinBillAmounttextBox.KeyPress += new KeyPressEventHandler(InvenToryComputer.Validation.Ristriction.NumberwithDecimal);
			label4.Location = new Point(20, 125);
			label4.Size = new Size(130, 23);
			label4.Text = "Customer";
			CustomercomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			CustomercomboBox.Location = new Point(160, 122);
			CustomercomboBox.Size = new Size(220, 23);
			label5.Location = new Point(20, 160);
			label5.Size = new Size(130, 23);
			label5.Text = "Exp Date";
			ExpdateTimePicker.Format = DateTimePickerFormat.Short;
			ExpdateTimePicker.Location = new Point(160, 157);
			ExpdateTimePicker.Size = new Size(220, 23);
			Savebutton.Location = new Point(160, 195);
			Savebutton.Size = new Size(220, 40);
			Savebutton.Text = "Save and Print";
			Savebutton.Click += new EventHandler(Savebutton_Click);
			VoucherNolabel.Location = new Point(20, 245);
			VoucherNolabel.Size = new Size(360, 23);
			ClientSize = new Size(400, 280);
			Controls.AddRange(new Control[] { label1, VoucherNametextBox, label2, AmounttextBox, label3, MinBillAmounttextBox, label4, CustomercomboBox, label5, ExpdateTimePicker, Savebutton, VoucherNolabel });
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Voucher";
			Load += new EventHandler(CreateVoucherForm_Load);
			ResumeLayout(false);
		}
	}
}
