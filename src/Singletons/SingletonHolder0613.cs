namespace Singletons
{
    /// <summary>
    /// The window text colour.
    /// </summary>
    internal static partial class SingletonHolder0613
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.SystemColors.WindowText; }
    }
}
