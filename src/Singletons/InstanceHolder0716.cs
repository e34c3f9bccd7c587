namespace Singletons
{
    /// <summary>
    /// The import grid's background.
    /// </summary>
    internal static partial class InstanceHolder0716
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.Window; }
    }
}
