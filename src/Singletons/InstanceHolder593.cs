namespace Singletons
{
    /// <summary>
    /// A whole number as a double. Written from its calls in CustomerPdfWriter and the readable copy of the same steps (PdfTableExporter).
    /// </summary>
    internal static partial class InstanceHolder593
    {
        public static double Invoke(int value) { return System.Convert.ToDouble(value); }
    }
}
