namespace Singletons
{
    /// <summary>
    /// The control background colour.
    /// </summary>
    internal static partial class InstanceHolder1225
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.Control; }
    }
}
