namespace Singletons
{
    // Helper call: rounds down (the page counts of CustomerPdfExporter, as its readable copies: Math.Floor).
    internal static class Holder086
    {
        public static double Call(double value) => System.Math.Floor(value);
        public static double Run(double value) => System.Math.Floor(value);
        public static double Invoke(double value) => System.Math.Floor(value);
    }
}
