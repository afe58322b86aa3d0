/*
 * Combines an entry row with a grid of bookings. Book inserts a booking and Delivered sets the
 * selected booking's status. Both then reload the grid by calling the Load handler again.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Mobile_reparing
{
	/// <summary>
	/// Repair bookings: books a device in for repair and marks the chosen booking as delivered.
	/// </summary>
	public class BookingList : Form
	{
		private Label label1;

		public TextBox CustomertextBox;

		public TextBox PhonetextBox;

		public TextBox DevicetextBox;

		public TextBox ProblemtextBox;

		public TextBox ChargestextBox;

		public Button Bookbutton;

		public Button Deliveredbutton;

		public DataGridView BookingdataGridView;

		public BookingList()
		{
			InitializeComponent();
		}

		private void BookingList_Load(object sender, EventArgs e)
		{
			CustomDesign.DesignDataGrid(BookingdataGridView);
			BookingdataGridView.DataSource = DbAccess.withoutperameter("USP_Select_Repair_Bookings");
		}

		private void Bookbutton_Click(object sender, EventArgs e)
		{
			decimal charges;
			// Customer and device must not be blank, and charges must parse as a decimal;
			// telephone and problem may be empty.
			if (CustomertextBox.Text.Trim() == "" || DevicetextBox.Text.Trim() == "" || !decimal.TryParse(ChargestextBox.Text, out charges))
			{
				var exit = new MexgBox();
				exit.MessageTxt = "Please enter the customer, the device and the charges.";
				exit.MsgType = "Warn";
				exit.ShowDialog();
				return;
			}
			// Charges are formatted with the invariant culture, so a decimal point is sent
			// whatever the machine's regional settings are.
			DbAccess.WithFiveparameters("USP_Insert_Repair_Booking", "@CustomerName", "@Telephone", "@Device", "@Problem", "@Charges",
				CustomertextBox.Text.Trim(), PhonetextBox.Text.Trim(), DevicetextBox.Text.Trim(), ProblemtextBox.Text.Trim(), charges.ToString(System.Globalization.CultureInfo.InvariantCulture));
			// The fields are cleared only after the insert call has returned.
			CustomertextBox.Text = PhonetextBox.Text = DevicetextBox.Text = ProblemtextBox.Text = ChargestextBox.Text = "";
			BookingList_Load(sender, e);
		}

		private void Deliveredbutton_Click(object sender, EventArgs e)
		{
			// With no row selected the button does nothing.
			if (BookingdataGridView.CurrentRow == null)
			{
				return;
			}
			// The literal status "Delivered" is written to the booking identified by the selected
			// row's ID cell.
			DbAccess.Withtwoparamtere("USP_Update_Repair_Booking_Status", "@ID", "@Status", BookingdataGridView.CurrentRow.Cells["ID"].Value.ToString(), "Delivered");
			BookingList_Load(sender, e);
		}

		private void InitializeComponent()
		{
			label1 = new Label();
			CustomertextBox = new TextBox();
			PhonetextBox = new TextBox();
			DevicetextBox = new TextBox();
			ProblemtextBox = new TextBox();
			ChargestextBox = new TextBox();
			Bookbutton = new Button();
			Deliveredbutton = new Button();
			BookingdataGridView = new DataGridView();
			((System.ComponentModel.ISupportInitialize)BookingdataGridView).BeginInit();
			SuspendLayout();
			label1.Location = new Point(12, 12);
			label1.Size = new Size(700, 20);
			label1.Text = "Customer / Telephone / Device / Problem / Charges";
			CustomertextBox.Location = new Point(12, 35);
			CustomertextBox.Size = new Size(150, 23);
			PhonetextBox.Location = new Point(172, 35);
			PhonetextBox.Size = new Size(110, 23);
			DevicetextBox.Location = new Point(292, 35);
			DevicetextBox.Size = new Size(130, 23);
			ProblemtextBox.Location = new Point(432, 35);
			ProblemtextBox.Size = new Size(200, 23);
			ChargestextBox.Location = new Point(642, 35);
			ChargestextBox.Size = new Size(70, 23);
			ChargestextBox.KeyPress += new KeyPressEventHandler(InvenToryComputer.Validation.Ristriction.NumberwithDecimal);
			Bookbutton.Location = new Point(722, 30);
			Bookbutton.Size = new Size(80, 32);
			Bookbutton.Text = "Book";
			Bookbutton.Click += new EventHandler(Bookbutton_Click);
			Deliveredbutton.Location = new Point(812, 30);
			Deliveredbutton.Size = new Size(100, 32);
			Deliveredbutton.Text = "Delivered";
			Deliveredbutton.Click += new EventHandler(Deliveredbutton_Click);
			BookingdataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			BookingdataGridView.Location = new Point(12, 72);
			BookingdataGridView.Size = new Size(900, 380);
			ClientSize = new Size(924, 464);
			Controls.AddRange(new Control[] { label1, CustomertextBox, PhonetextBox, DevicetextBox, ProblemtextBox, ChargestextBox, Bookbutton, Deliveredbutton, BookingdataGridView });
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Repair Bookings";
			Load += new EventHandler(BookingList_Load);
			((System.ComponentModel.ISupportInitialize)BookingdataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
