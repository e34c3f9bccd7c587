using System;

namespace Singletons
{
    /// <summary>
    /// The title of a chart with a name.
    /// </summary>
    internal static partial class InstanceHolder0764
    {
        public static System.Windows.Forms.DataVisualization.Charting.Title Invoke(System.Windows.Forms.DataVisualization.Charting.TitleCollection titles, string name) { return titles[name]; }
    }
}
