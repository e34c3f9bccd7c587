namespace Singletons
{
    /// <summary>
    /// Whether a grid panel's columns can be filtered.
    /// </summary>
    internal static partial class SelfHolder133
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, bool value) { panel.EnableColumnFiltering = value; }
    }
}
