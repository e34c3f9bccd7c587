namespace Singletons
{
    /// <summary>
    /// No colour of its own (the control takes its parent's).
    /// </summary>
    internal static partial class SingletonHolder1174
    {
        public static System.Drawing.Color Run() { return System.Drawing.Color.Empty; }
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Empty; }
    }
}
