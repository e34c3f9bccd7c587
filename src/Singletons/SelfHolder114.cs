using System;

namespace Singletons
{
    /// <summary>
    /// Sets the text of a chart title. Written from the callers in 005 (core005b).
    /// </summary>
    internal static partial class SelfHolder114
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.Title title, string text) { title.Text = text; }
    }
}
