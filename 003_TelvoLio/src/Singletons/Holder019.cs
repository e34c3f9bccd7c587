namespace Singletons
{
    // Helper call: whether the cell holds the text (case ignored).
    internal static partial class Holder019
    {
        public static bool Invoke(object cell, string text) => string.Equals(System.Convert.ToString(cell), text, System.StringComparison.OrdinalIgnoreCase);
    }
}
