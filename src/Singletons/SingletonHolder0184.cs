using System;

namespace Singletons
{
    /// <summary>
    /// Binds the points of a series to X values and Y value lists.
    /// </summary>
    internal static partial class SingletonHolder0184
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.DataPointCollection points, System.Collections.IEnumerable xValues, System.Collections.IEnumerable[] yValues) { points.DataBindXY(xValues, yValues); }
    }
}
