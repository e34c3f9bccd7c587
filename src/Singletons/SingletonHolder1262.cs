namespace Singletons
{
    /// <summary>
    /// A value written with a format. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SingletonHolder1262
    {
        public static string Invoke(string format, object value) { return string.Format(format, value); }
    }
}
