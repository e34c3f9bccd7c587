namespace Singletons
{
    /// <summary>
    /// An application domain's base folder. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder0506
    {
        public static string Call(System.AppDomain domain) { return domain.BaseDirectory; }
    }
}
