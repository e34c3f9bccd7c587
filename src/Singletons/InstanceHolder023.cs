namespace Singletons
{
    /// <summary>
    /// A number written as text.
    /// </summary>
    internal static partial class InstanceHolder023
    {
        public static double Call(string text) { return double.Parse(text, System.Globalization.CultureInfo.CurrentCulture); }
    }
}
