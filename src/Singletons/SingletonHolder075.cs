namespace Singletons
{
    /// <summary>
    /// Whether a grid panel shows its row headers.
    /// </summary>
    internal static partial class SingletonHolder075
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.GridPanel panel, bool value) { panel.ShowRowHeaders = value; }
    }
}
