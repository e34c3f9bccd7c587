namespace Singletons
{
    /// <summary>
    /// A background's first colour.
    /// </summary>
    internal static partial class InstanceHolder0232
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.Style.Background background, System.Drawing.Color color) { background.Color1 = color; }
    }
}
