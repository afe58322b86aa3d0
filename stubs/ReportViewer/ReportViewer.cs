// Stand-in for Microsoft's ReportViewer (a report renderer, not served here): shows the report's parameters and its data sources' rows.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    public class ReportParameterCollection : List<ReportParameter> { }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; private set; }
        public DataTable Value { get; private set; }
    }

    public class LocalReport
    {
        public string ReportEmbeddedResource { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
                Parameters[p.Name] = p.Value;
        }

        /// <summary>
        /// Empty here, whereas the real LocalReport.Refresh reprocesses the report.
        /// </summary>
        public void Refresh() { }
    }

    public class ReportViewer : UserControl
    {
        private readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(pages);
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public ProcessingMode ProcessingMode { get; set; }

        /// <summary>Shows one page for the parameters and one grid for each data source.</summary>
        public void RefreshReport()
        {
            // ReportEmbeddedResource is never read here, so no report layout is rendered as in the
            // real control, and each source's DataTable is renamed to the source name.
            pages.TabPages.Clear();
            var parameters = new DataTable("Parameters");
            parameters.Columns.Add("Name");
            parameters.Columns.Add("Value");
            foreach (var p in LocalReport.Parameters)
                parameters.Rows.Add(p.Key, p.Value);
            AddPage(parameters);
            foreach (ReportDataSource source in LocalReport.DataSources)
            {
                source.Value.TableName = source.Name;
                AddPage(source.Value);
            }
        }

        private void AddPage(DataTable table)
        {
            var page = new TabPage(table.TableName);
            page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false });
            pages.TabPages.Add(page);
        }
    }
}
