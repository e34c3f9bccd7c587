// Stand-in for Microsoft.Reporting.WinForms.LocalReport (Report Viewer is Windows-only): keeps the report's
// definition name, data sources and parameters, which the stand-in viewer shows.
using System;
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public sealed class LocalReport
    {
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>(StringComparer.OrdinalIgnoreCase);

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        /// <summary>Raised by Refresh, so a viewer showing this report shows it anew.</summary>
        internal event EventHandler Changed;

        public string ReportEmbeddedResource { get; set; }

        public string ReportPath { get; set; }

        public string DisplayName { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }

        public void SetParameters(ReportParameter parameter)
        {
            if (parameter == null)
                throw new ArgumentNullException(nameof(parameter));
            parameters[parameter.Name ?? string.Empty] = parameter;
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));
            foreach (ReportParameter parameter in parameters)
                SetParameters(parameter);
        }

        /// <summary>The parameters set so far, in the order they were first set.</summary>
        public IList<ReportParameter> GetParameterValues()
        {
            return new List<ReportParameter>(parameters.Values);
        }

        public void Refresh()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The name shown above the report's data: display name, else the definition's file name.</summary>
        internal string Title
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayName))
                    return DisplayName;
                string name = !string.IsNullOrEmpty(ReportEmbeddedResource) ? ReportEmbeddedResource : ReportPath;
                if (string.IsNullOrEmpty(name))
                    return string.Empty;
                if (name.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase))
                    name = name.Substring(0, name.Length - 5);
                int dot = Math.Max(name.LastIndexOf('.'), Math.Max(name.LastIndexOf('/'), name.LastIndexOf('\\')));
                return dot >= 0 ? name.Substring(dot + 1) : name;
            }
        }
    }
}
