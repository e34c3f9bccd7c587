namespace Singletons
{
    /// <summary>
    /// The characters a file name may not hold. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder183
    {
        public static char[] Invoke() { return System.IO.Path.GetInvalidFileNameChars(); }
    }
}
