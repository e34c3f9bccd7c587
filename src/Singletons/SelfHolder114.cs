using System;

namespace Singletons
{
    /// <summary>
    /// Sets the text of a chart title.
    /// </summary>
    internal static partial class SelfHolder114
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.Title title, string text) { title.Text = text; }
    }
}
