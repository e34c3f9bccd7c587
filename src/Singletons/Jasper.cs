namespace Singletons
{
    /// <summary>
    /// The running application domain. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class Jasper
    {
        public static System.AppDomain Invoke() { return System.AppDomain.CurrentDomain; }
    }
}
