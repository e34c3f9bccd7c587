// Stand-in for Microsoft.Reporting.WinForms.ReportDataSource (Report Viewer is Windows-only): a named data source of a report.
namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name)
        {
            Name = name;
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        /// <summary>A DataTable, DataView, BindingSource or any IEnumerable of rows.</summary>
        public object Value { get; set; }
    }
}
