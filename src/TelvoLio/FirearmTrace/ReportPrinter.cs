using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TelvoLio.FirearmTrace
{
    /// <summary>
    /// Prints a local report: its parameters as a heading, then the rows of its first data source,
    /// one line a row, on the printer the user picks.
    /// </summary>
    public static class ReportPrinter
    {
        public static void Print(LocalReport report)
        {
            DataTable table = report.DataSources.Count > 0 ? report.DataSources[0].Value as DataTable : null;
            var lines = report.GetParameterValues().Select(p => p.Name + ": " + string.Join(", ", p.Values.Cast<string>())).ToList();
            if (table != null)
            {
                lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                lines.AddRange(table.Rows.Cast<DataRow>().Select(r => string.Join(" | ", r.ItemArray.Select(v => Convert.ToString(v)))));
            }
            using (var document = new PrintDocument())
            using (var dialog = new PrintDialog { Document = document })
            using (var font = new Font(FontFamily.GenericMonospace, 8f))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                int next = 0;
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Count && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
            }
        }
    }
}
