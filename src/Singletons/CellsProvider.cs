namespace Singletons
{
    /// <summary>
    /// The default style of a set of cell styles.
    /// </summary>
    internal static partial class CellsProvider
    {
        public static DevComponents.DotNetBar.SuperGrid.Style.CellVisualStyle Apply(DevComponents.DotNetBar.SuperGrid.Style.CellVisualStyles styles) { return styles.Default; }
    }
}
