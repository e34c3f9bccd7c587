namespace Singletons
{
    /// <summary>
    /// How a grid panel focuses its rows.
    /// </summary>
    internal static partial class StaticHolder044
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, DevComponents.DotNetBar.SuperGrid.RowFocusMode mode) { panel.RowFocusMode = mode; }
    }
}
