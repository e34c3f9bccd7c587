namespace Singletons
{
    /// <summary>
    /// Joins four texts. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SingletonHolder0873
    {
        public static string Invoke(string first, string second, string third, string fourth) { return string.Concat(first, second, third, fourth); }
        public static string Execute(string first, string second, string third, string fourth) { return string.Concat(first, second, third, fourth); }
    }
}
