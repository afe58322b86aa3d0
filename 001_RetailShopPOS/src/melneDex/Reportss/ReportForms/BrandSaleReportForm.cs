/*
 * Shows a brand-wise sales report for a date range in a maximized report viewer. Callers set the
 * date range, stored procedure name, title and header before the form loads. On Load, Printreport
 * runs the named procedure with both dates, binds the resulting table to the embedded report and
 * passes the dates, title and header as report parameters. The viewer then renders.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using InvenToryComputer.Moodels;
namespace melneDex.Reportss.ReportForms
{
    public partial class BrandSaleReportForm : Form
    {
        public BrandSaleReportForm()
        {
            InitializeComponent();
        }
        public DateTime fromdate { get; set; }
        public DateTime Enddate { get; set; }
        public string Storeprocedure { get; set; }
        public string ReportTitle { get; set; }
        public string header { get; set; }
        private void BrandSaleReportForm_Load(object sender, EventArgs e)
        {
            // Data and parameters must be in place before RefreshReport renders the report.
            Printreport();
            this.reportViewer1.RefreshReport();
        }
        private void Printreport()
        {
            using (SqlConnection conn = new SqlConnection(DbConfigClass.connectDb()))
            {
                SqlDataAdapter sda = new SqlDataAdapter();
                DataTable dt = new DataTable();
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(Storeprocedure, conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Fromdate", fromdate);
                    cmd.Parameters.AddWithValue("@Enddate", Enddate);
                    sda.SelectCommand = cmd;
                    sda.Fill(dt);
                    this.reportViewer1.ProcessingMode = ProcessingMode.Local;
                    // The data source name must match the data set name in the embedded report
                    // definition for the rows to bind.
                    this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("BrandSaleDataSet", dt));
                    this.reportViewer1.LocalReport.Refresh();
                }
            }
            ReportParameterCollection reportParameterCollection = new ReportParameterCollection();
            // Day and month are zero-padded, so the fifth of March shows as 05-03 followed by the
            // four-digit year.
            reportParameterCollection.Add(new ReportParameter("FromDateReportParameter", fromdate.ToString("dd-MM-yyyy")));
            reportParameterCollection.Add(new ReportParameter("EnddateReportParameter", Enddate.ToString("dd-MM-yyyy")));
            reportParameterCollection.Add(new ReportParameter("ReporttitileReportParameter", ReportTitle));
            reportParameterCollection.Add(new ReportParameter("HeaderReportParameter", header));
            // Each parameter name must match a parameter defined in the report.
            this.reportViewer1.LocalReport.SetParameters(reportParameterCollection);
        }
    }
}
