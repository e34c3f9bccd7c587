namespace Singletons
{
    /// <summary>
    /// A background's second colour.
    /// </summary>
    internal static partial class SingletonHolder0024
    {
        public static void Apply(DevComponents.DotNetBar.SuperGrid.Style.Background background, System.Drawing.Color color) { background.Color2 = color; }
    }
}
