// Stand-in for Microsoft.Reporting.WinForms.ReportDataSourceCollection (Report Viewer is Windows-only).
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get
            {
                foreach (ReportDataSource source in this)
                {
                    if (string.Equals(source.Name, name, System.StringComparison.OrdinalIgnoreCase))
                        return source;
                }
                return null;
            }
        }
    }
}
