namespace Singletons
{
    /// <summary>
    /// Whether a grid panel makes its columns from its data source.
    /// </summary>
    internal static partial class InstanceHolder962
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, bool value) { panel.AutoGenerateColumns = value; }
    }
}
