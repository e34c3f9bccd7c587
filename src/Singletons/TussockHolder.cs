namespace Singletons
{
    /// <summary>
    /// Splits a text on a set of characters. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class TussockHolder
    {
        public static string[] Call(string text, char[] separators, System.StringSplitOptions options) { return text.Split(separators, options); }
    }
}
