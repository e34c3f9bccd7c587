namespace Singletons
{
    /// <summary>
    /// Deletes a file. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder1149
    {
        public static void Invoke(string path) { System.IO.File.Delete(path); }
    }
}
