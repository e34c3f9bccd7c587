namespace Singletons
{
    /// <summary>
    /// The colour of a point that is not highlighted: none of its own, so it takes its series' colour.
    /// </summary>
    internal static partial class StaticHolder139
    {
        public static System.Drawing.Color Call() { return System.Drawing.Color.Empty; }
        public static System.Drawing.Color Run() { return System.Drawing.Color.Empty; }
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Black; }
    }
}
