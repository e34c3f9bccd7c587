namespace Singletons
{
    /// <summary>
    /// Tells the collector that an object needs no finalizing (GC.SuppressFinalize). Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class SingletonHolder0093
    {
        public static void Invoke(object obj) { System.GC.SuppressFinalize(obj); }
    }
}
