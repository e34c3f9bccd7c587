namespace Singletons
{
    /// <summary>
    /// A grid's text (as the designer sets it).
    /// </summary>
    internal static partial class InstanceHolder138
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.SuperGridControl grid, string text) { grid.Text = text; }
    }
}
