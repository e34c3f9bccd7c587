namespace Singletons
{
    /// <summary>
    /// Shows or hides a grid panel's column header.
    /// </summary>
    internal static partial class ColumnVisibilitySetter
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, bool visible) { panel.ColumnHeader.Visible = visible; }
    }
}
