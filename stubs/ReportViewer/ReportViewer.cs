// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (the Report Viewer control is Windows-only): shows the
// report's title and parameters above one grid per data source, so the report's data can be seen and printed.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly Label titleLabel;
        private readonly Label parameterLabel;
        private readonly TabControl sourceTabs;
        private LocalReport localReport;
        private int zoomPercent = 100;

        public ReportViewer()
        {
            titleLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            parameterLabel = new Label { Dock = DockStyle.Top, AutoSize = true };
            sourceTabs = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(sourceTabs);
            Controls.Add(parameterLabel);
            Controls.Add(titleLabel);
            LocalReport = new LocalReport();
            ServerReport = new ServerReport();
            ZoomMode = ZoomMode.Percent;
            ShowToolBar = true;
            ShowRefreshButton = true;
            ShowParameterPrompts = true;
        }

        /// <summary>Raised before the report is shown anew; setting Cancel keeps the old view.</summary>
        public event CancelEventHandler ReportRefresh;

        [Browsable(false)]
        public LocalReport LocalReport
        {
            get { return localReport; }
            private set
            {
                if (localReport != null)
                    localReport.Changed -= OnLocalReportChanged;
                localReport = value;
                localReport.Changed += OnLocalReportChanged;
            }
        }

        [Browsable(false)]
        public ServerReport ServerReport { get; private set; }

        public ZoomMode ZoomMode { get; set; }

        public int ZoomPercent
        {
            get { return zoomPercent; }
            set
            {
                if (value <= 0)
                    throw new ArgumentOutOfRangeException(nameof(value));
                zoomPercent = value;
            }
        }

        public PageCountMode PageCountMode { get; set; }

        public bool ShowToolBar { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowParameterPrompts { get; set; }

        public bool SizeToReportContent { get; set; }

        public int DocumentMapWidth { get; set; }

        /// <summary>Shows the report's current data sources and parameters.</summary>
        public void RefreshReport()
        {
            CancelEventArgs e = new CancelEventArgs();
            ReportRefresh?.Invoke(this, e);
            if (e.Cancel)
                return;
            ShowReport();
        }

        public void Reset()
        {
            LocalReport = new LocalReport();
            ServerReport = new ServerReport();
            ShowReport();
        }

        private void OnLocalReportChanged(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void ShowReport()
        {
            titleLabel.Text = localReport.Title;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (ReportParameter parameter in localReport.GetParameterValues())
            {
                if (!parameter.Visible)
                    continue;
                string[] values = new string[parameter.Values.Count];
                parameter.Values.CopyTo(values, 0);
                if (text.Length > 0)
                    text.Append("    ");
                text.Append(parameter.Name).Append(": ").Append(string.Join(", ", values));
            }
            parameterLabel.Text = text.ToString();
            parameterLabel.Visible = text.Length > 0;

            sourceTabs.TabPages.Clear();
            float scale = ZoomMode == ZoomMode.Percent ? zoomPercent / 100f : 1f;
            foreach (ReportDataSource source in localReport.DataSources)
            {
                TabPage page = new TabPage(string.IsNullOrEmpty(source.Name) ? "Data" : source.Name);
                DataGridView grid = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    AutoSizeColumnsMode = ZoomMode == ZoomMode.PageWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.DisplayedCells,
                    Font = new Font(Font.FontFamily, Font.Size * scale)
                };
                grid.DataSource = AsBindable(source.Value);
                page.Controls.Add(grid);
                sourceTabs.TabPages.Add(page);
            }
        }

        /// <summary>DataTables, views, binding sources and lists bind as they are; other sequences are copied into a list.</summary>
        private static object AsBindable(object value)
        {
            if (value == null || value is DataTable || value is DataView || value is DataSet || value is IListSource || value is IList)
                return value;
            if (value is IEnumerable sequence)
            {
                ArrayList list = new ArrayList();
                foreach (object item in sequence)
                    list.Add(item);
                return list;
            }
            return new object[] { value };
        }
    }
}
