namespace Singletons
{
    /// <summary>
    /// Whether a grid panel shows its tree buttons.
    /// </summary>
    internal static partial class InstanceHolder0462
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, bool value) { panel.ShowTreeButtons = value; }
    }
}
