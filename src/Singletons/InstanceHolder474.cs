namespace Singletons
{
    /// <summary>
    /// A grid panel's cell styles.
    /// </summary>
    internal static partial class InstanceHolder474
    {
        public static DevComponents.DotNetBar.SuperGrid.Style.CellVisualStyles Apply(DevComponents.DotNetBar.SuperGrid.DefaultVisualStyles styles) { return styles.CellStyles; }
    }
}
