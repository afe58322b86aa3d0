/*
 * Shows the overall stock list report: the load handler fills one table from a stored procedure
 * with no parameters, binds it as the report's data source, sets the shop name parameter and
 * refreshes the viewer.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;

namespace melneDex.Reportss.ReportForms
{
    public partial class AllavailAbleStockReport : Form
    {
        public AllavailAbleStockReport()
        {
            InitializeComponent();
        }

        #region MyRegion

        private void AllavailAbleStockReport_Load(object sender, EventArgs e)
        {

            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                SqlDataAdapter Sda = new SqlDataAdapter();
                DataTable dt = new DataTable();

                sqlcon.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_OverAllStock_forPrint", sqlcon))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    Sda.SelectCommand = cmd;
                    Sda.Fill(dt);


                    reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                    // AllavailStockDataSet must match the data set name in the embedded report
                    // definition; the table is filled before it is bound.
                    reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AllavailStockDataSet", dt));
                    reportViewer1.LocalReport.Refresh();


                }

            }

            Microsoft.Reporting.WinForms.ReportParameterCollection collection;
            collection = new Microsoft.Reporting.WinForms.ReportParameterCollection();
            // The shop name is read from ShoopinfoForReportscls rather than from the stock query's
            // result.
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("ShopNameReportParameter", ShoopinfoForReportscls.ShopName));

            reportViewer1.LocalReport.SetParameters(collection);

            reportViewer1.RefreshReport();
        }






        #endregion






    }
}
