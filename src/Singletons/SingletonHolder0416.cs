using System;

namespace Singletons
{
    /// <summary>
    /// Sets a custom attribute of a series.
    /// </summary>
    internal static partial class SingletonHolder0416
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.Series series, string name, string value) { series[name] = value; }
    }
}
