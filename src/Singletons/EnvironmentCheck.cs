namespace Singletons
{
    /// <summary>
    /// Whether the process is 64-bit (the PDF library file to load depends on it). Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class EnvironmentCheck
    {
        public static bool Invoke() { return System.Environment.Is64BitProcess; }
    }
}
