/*
 * Queries the bookings of the picked day when the form loads and again on every date change. Start
 * Sale copies the current row's CID and Name into the static Salonsetup fields, raises
 * IsorderfromSalon and closes the form.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melneDex.Salonbooking
{
	/// <summary>
	/// The salon bookings of the chosen day. Start Sale hands the booked customer to the sale
	/// screen through Salonsetup.
	/// </summary>
	public class BookingdetailsAll : Form
	{
		public DateTimePicker BookingdateTimePicker;

		public DataGridView BookingsdataGridView;

		public Button StartSalebutton;

		public BookingdetailsAll()
		{
			InitializeComponent();
		}

		private void LoadBookings(object sender, EventArgs e)
		{
			BookingsdataGridView.DataSource = DbAccess.DTwithondateperameter("USP_Select_Salon_Bookings", BookingdateTimePicker.Value.Date, "@BookingDate");
		}

		private void StartSalebutton_Click(object sender, EventArgs e)
		{
			// CurrentRow is null when the grid has no current cell, for example on a day with no
			// bookings.
			DataGridViewRow row = BookingsdataGridView.CurrentRow;
			if (row == null)
			{
				new MexgBox { MessageTxt = "Please select a booking", MsgType = "Warn" }.ShowDialog();
				return;
			}
			// The result set must contain CID and Name columns, and a DBNull value becomes an
			// empty string here.
			Salonsetup.CID = row.Cells["CID"].Value.ToString();
			Salonsetup.cname = row.Cells["Name"].Value.ToString();
			Salonsetup.IsorderfromSalon = true;
			Close();
		}

		private void InitializeComponent()
		{
			BookingdateTimePicker = new DateTimePicker();
			BookingsdataGridView = new DataGridView();
			StartSalebutton = new Button();
			((System.ComponentModel.ISupportInitialize)BookingsdataGridView).BeginInit();
			SuspendLayout();
			BookingdateTimePicker.Location = new Point(12, 12);
			BookingdateTimePicker.Size = new Size(200, 23);
			BookingdateTimePicker.ValueChanged += new EventHandler(LoadBookings);
			BookingsdataGridView.Location = new Point(12, 45);
			BookingsdataGridView.Size = new Size(660, 330);
			BookingsdataGridView.MultiSelect = false;
			CustomDesign.DesignDataGrid(BookingsdataGridView);
			StartSalebutton.Location = new Point(12, 385);
			StartSalebutton.Size = new Size(120, 40);
			StartSalebutton.Text = "Start Sale";
			StartSalebutton.Click += new EventHandler(StartSalebutton_Click);
			ClientSize = new Size(684, 437);
			Controls.Add(BookingdateTimePicker);
			Controls.Add(BookingsdataGridView);
			Controls.Add(StartSalebutton);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Bookings";
			Load += new EventHandler(LoadBookings);
			((System.ComponentModel.ISupportInitialize)BookingsdataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
