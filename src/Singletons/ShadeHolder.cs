namespace Singletons
{
    /// <summary>
    /// The colour the import legend gives a cell the user marked.
    /// </summary>
    internal static partial class ShadeHolder
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.LightCyan; }
    }
}
