namespace Singletons
{
    /// <summary>
    /// Closes a file stream. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SharedInstanceHolder69
    {
        public static void Call(System.IO.FileStream stream) { stream.Close(); }
    }
}
