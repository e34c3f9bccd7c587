namespace Singletons
{
    /// <summary>
    /// A grid panel's alternate row cell styles.
    /// </summary>
    internal static partial class HarborHolder
    {
        public static DevComponents.DotNetBar.SuperGrid.Style.CellVisualStyles Apply(DevComponents.DotNetBar.SuperGrid.DefaultVisualStyles styles) { return styles.AlternateRowCellStyles; }
    }
}
