using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar.SuperGrid;
using Singletons;

namespace TelvoLio.Charting
{
    /// <summary>Steps the chart window's parts and its opener call that no part held (written from their callers).</summary>
    public partial class ChartFormMain
    {
        /// <summary>Loads both bar charts again (the main window calls it once the window shows).</summary>
        public void LoadCharts()
        {
            PopulateCharts(StringResources.GetString(268753));
            PopulateCharts(StringResources.GetString(269502));
        }

        /// <summary>The categories the grid shows: the captions of its visible columns.</summary>
        private string[] FilteredCategories()
        {
            List<string> categories = new List<string>();
            foreach (GridColumn column in columnGrid.PrimaryGrid.Columns)
            {
                if (column.Visible)
                    categories.Add(column.HeaderText ?? column.Name);
            }
            return categories.ToArray();
        }

        /// <summary>Marks every series' points with the marker style of that number (0: no marker).</summary>
        private void ShowSalespoints(Chart chart, byte markerStyle)
        {
            foreach (Series series in chart.Series)
                series.MarkerStyle = (MarkerStyle)markerStyle;
        }

        /// <summary>Colours the chart with the palette of that number.</summary>
        private void ApplyChartStyle(Chart chart, byte palette)
        {
            chart.Palette = (ChartColorPalette)palette;
        }
    }

    /// <summary>The chart window's texts read by section and name from its resources, which are not shipped: a missing text is null.</summary>
    internal static class Localization
    {
        private static readonly System.Resources.ResourceManager resources = new System.Resources.ResourceManager("TelvoLio.Charting.Localization", typeof(Localization).Assembly);

        public static string GetString(string section, string name, params object[] values)
        {
            string text;
            try
            {
                text = resources.GetString(section + "." + name);
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return null;
            }
            return text == null || values.Length == 0 ? text : string.Format(text, values);
        }
    }
}
