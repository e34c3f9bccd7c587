namespace Singletons
{
    /// <summary>
    /// The window background colour.
    /// </summary>
    internal static partial class SingletonHolder1364
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.Window; }
    }
}
