using System;

namespace Singletons
{
    /// <summary>
    /// A part of a text (start, length).
    /// </summary>
    internal static partial class Holder015
    {
        public static string Invoke(string text, int start, int length) { return text.Substring(start, length); }
        public static string Run(string text, int start, int length) { return text.Substring(start, length); }
        /// <summary>The text without a part (start, count): CustomerPdfWriter.NormalizeText's trim, as PdfTableExporter's copy writes it.</summary>
        public static string Call(string text, int start, int count) { return text.Remove(start, count); }
    }
}
