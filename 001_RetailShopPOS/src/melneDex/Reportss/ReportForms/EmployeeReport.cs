/*
 * Shows the report for the dates in the two pickers as soon as the form loads, and again on each
 * Show click. Show stops with a warning if the From day is after the To day. Otherwise
 * isdetailsrprt picks one of two stored procedures, which both receive the same date pair. The
 * rows fill the grid, and their Amount values are summed into the total label with the shop's
 * currency sign. The other two buttons open their own dialogs, and the brand one is handed this
 * form's date range.
 */
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.Group;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace melneDex.Reportss.ReportForms
{
	/// <summary>
	/// Sales by employee and shift (login to logout) between two dates: one row per shift, or with
	/// isdetailsrprt one row per sold line. Also opens the stock and brand sale reports.
	/// </summary>
	public class EmployeeReport : Form
	{
		/// <summary>
		/// Set this before the form is shown, because Load reads it for the title and every Show
		/// click reads it to pick the procedure.
		/// </summary>
		public bool isdetailsrprt { get; set; }

		public DateTimePicker FromdateTimePicker;

		public DateTimePicker TodateTimePicker;

		public Button Showbutton;

		public Button Stockbutton;

		public Button Brandbutton;

		public DataGridView ReportdataGridView;

		public Label Totallabel;

		public EmployeeReport()
		{
			InitializeComponent();
		}

		private void EmployeeReport_Load(object sender, EventArgs e)
		{
			if (isdetailsrprt)
			{
				Text = "Detail Report";
			}
			CustomDesign.DesignDataGrid(ReportdataGridView);
			// Running the report from Load fills the grid on opening with the pickers' current
			// values.
			Showbutton_Click(sender, e);
		}

		private void Showbutton_Click(object sender, EventArgs e)
		{
			// Only the dates are compared, so the same day in both pickers is allowed.
			if (FromdateTimePicker.Value.Date > TodateTimePicker.Value.Date)
			{
				var exit = new MexgBox();
				exit.MessageTxt = "The start date is after the end date.";
				exit.MsgType = "Warn";
				exit.ShowDialog();
				return;
			}
			string procedure = isdetailsrprt ? "USP_Select_EmployeeShift_DetailReport" : "USP_Select_EmployeeShift_Report";
			DataTable dt = DbAccess.WithtwoparamtereDates(procedure, FromdateTimePicker.Value.Date, TodateTimePicker.Value.Date, "@Fromdate", "@Enddate");
			ReportdataGridView.DataSource = dt;
			decimal total = 0;
			foreach (DataRow rw in dt.Rows)
			{
				// Each row needs an Amount that converts to decimal, since a DBNull here makes
				// Convert.ToDecimal throw. For example, rows of 10.5 and 4.25 show "Total: <sign>
				// 14.75".
				total += Convert.ToDecimal(rw["Amount"]);
			}
			Totallabel.Text = "Total: " + ShoopinfoForReportscls.crancysign + " " + total.ToString("0.00");
		}

		private void Stockbutton_Click(object sender, EventArgs e)
		{
			new AllavailAbleStockReport().ShowDialog();
		}

		private void Brandbutton_Click(object sender, EventArgs e)
		{
			new BrandSaleReportForm
			{
				// The dates are copied at click time, and they are plain DateTime values.
				fromdate = FromdateTimePicker.Value.Date,
				Enddate = TodateTimePicker.Value.Date,
				Storeprocedure = "USP_Select_BrandwiseSale_Report",
				ReportTitle = "Brand Wise Sale Report",
				header = ShoopinfoForReportscls.ShopName
			}.ShowDialog();
		}

		private void InitializeComponent()
		{
			FromdateTimePicker = new DateTimePicker();
			TodateTimePicker = new DateTimePicker();
			Showbutton = new Button();
			Stockbutton = new Button();
			Brandbutton = new Button();
			Totallabel = new Label();
			ReportdataGridView = new DataGridView();
			((System.ComponentModel.ISupportInitialize)ReportdataGridView).BeginInit();
			SuspendLayout();
			FromdateTimePicker.Format = DateTimePickerFormat.Short;
			FromdateTimePicker.Location = new Point(12, 15);
			FromdateTimePicker.Size = new Size(120, 23);
			TodateTimePicker.Format = DateTimePickerFormat.Short;
			TodateTimePicker.Location = new Point(142, 15);
			TodateTimePicker.Size = new Size(120, 23);
			Showbutton.Location = new Point(272, 10);
			Showbutton.Size = new Size(100, 32);
			Showbutton.Text = "Show";
			Showbutton.Click += new EventHandler(Showbutton_Click);
			Stockbutton.Location = new Point(382, 10);
			Stockbutton.Size = new Size(120, 32);
			Stockbutton.Text = "Stock Report";
			Stockbutton.Click += new EventHandler(Stockbutton_Click);
			Brandbutton.Location = new Point(512, 10);
			Brandbutton.Size = new Size(140, 32);
			Brandbutton.Text = "Brand Sale Report";
			Brandbutton.Click += new EventHandler(Brandbutton_Click);
			Totallabel.Font = new Font("Arial", 12F, FontStyle.Bold);
			Totallabel.Location = new Point(662, 15);
			Totallabel.Size = new Size(220, 23);
			ReportdataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ReportdataGridView.Location = new Point(12, 52);
			ReportdataGridView.Size = new Size(870, 436);
			ClientSize = new Size(894, 500);
			Controls.Add(FromdateTimePicker);
			Controls.Add(TodateTimePicker);
			Controls.Add(Showbutton);
			Controls.Add(Stockbutton);
			Controls.Add(Brandbutton);
			Controls.Add(Totallabel);
			Controls.Add(ReportdataGridView);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Employee Report";
			Load += new EventHandler(EmployeeReport_Load);
			((System.ComponentModel.ISupportInitialize)ReportdataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
