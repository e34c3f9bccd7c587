namespace Singletons
{
    /// <summary>
    /// Whether a chart element is placed automatically.
    /// </summary>
    internal static partial class InstanceHolder18
    {
        public static void Invoke(System.Windows.Forms.DataVisualization.Charting.ElementPosition position, bool auto) { position.Auto = auto; }
    }
}
