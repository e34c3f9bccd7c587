namespace Singletons
{
    /// <summary>
    /// A culture's text rules (for title case).
    /// </summary>
    internal static partial class InstanceHolder90
    {
        public static System.Globalization.TextInfo Invoke(System.Globalization.CultureInfo culture) { return culture.TextInfo; }
    }
}
