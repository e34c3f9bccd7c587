namespace Singletons
{
    /// <summary>
    /// Whether a grid panel shows its tree lines.
    /// </summary>
    internal static partial class Ursa
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, bool value) { panel.ShowTreeLines = value; }
    }
}
