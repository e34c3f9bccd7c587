namespace Singletons
{
    // Helper call: a whole number as a double (the page counts of CustomerPdfExporter, as its readable copies: Convert.ToDouble).
    internal static class DefaultHolder120
    {
        public static double Call(int value) => System.Convert.ToDouble(value);
        public static double Run(int value) => System.Convert.ToDouble(value);
        public static double Invoke(int value) => System.Convert.ToDouble(value);
    }
}
