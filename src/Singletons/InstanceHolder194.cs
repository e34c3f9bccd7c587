namespace Singletons
{
    /// <summary>
    /// A date in the short date format. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder194
    {
        public static string Invoke(ref System.DateTime date) { return date.ToShortDateString(); }
    }
}
