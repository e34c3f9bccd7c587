namespace Singletons
{
    /// <summary>
    /// Whether a grid panel can be filtered.
    /// </summary>
    internal static partial class InstanceHolder1112
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, bool value) { panel.EnableFiltering = value; }
    }
}
