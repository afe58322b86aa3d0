/*
 * Choosing a date reloads the grid from the delivery-orders procedure. The same handler is also
 * wired to Load, so the picker's starting date is listed as soon as the form opens.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Group
{
	/// <summary>
	/// Lists the delivery orders (bills of order type DELIVERY) due on the chosen day, with the
	/// customer's address and telephone.
	/// </summary>
	public class DeliveryFormDetails : Form
	{
		public DateTimePicker DeliverydateTimePicker;

		public DataGridView DeliverydataGridView;

		public DeliveryFormDetails()
		{
			InitializeComponent();
		}

		private void DeliverydateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			CustomDesign.DesignDataGrid(DeliverydataGridView);
			// .Date drops the time of day, so only the calendar day is passed as @DeliveryDate.
			DeliverydataGridView.DataSource = DbAccess.OneDateperameter("USP_Select_Delivery_Orders", DeliverydateTimePicker.Value.Date, "@DeliveryDate");
		}

		private void InitializeComponent()
		{
			DeliverydateTimePicker = new DateTimePicker();
			DeliverydataGridView = new DataGridView();
			((System.ComponentModel.ISupportInitialize)DeliverydataGridView).BeginInit();
			SuspendLayout();
			DeliverydateTimePicker.Format = DateTimePickerFormat.Short;
			DeliverydateTimePicker.Location = new Point(12, 12);
			DeliverydateTimePicker.Size = new Size(140, 23);
			DeliverydateTimePicker.ValueChanged += new EventHandler(DeliverydateTimePicker_ValueChanged);
			DeliverydataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			DeliverydataGridView.Location = new Point(12, 45);
			DeliverydataGridView.Size = new Size(860, 410);
			ClientSize = new Size(884, 467);
			Controls.Add(DeliverydateTimePicker);
			Controls.Add(DeliverydataGridView);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Delivery Orders";
			Load += new EventHandler(DeliverydateTimePicker_ValueChanged);
			((System.ComponentModel.ISupportInitialize)DeliverydataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
