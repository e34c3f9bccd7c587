namespace Singletons
{
    // Helper call: a double as an int (the page counts of CustomerPdfExporter, as its readable copies: Convert.ToInt32).
    internal static class Holder048
    {
        public static int Call(double value) => System.Convert.ToInt32(value);
        public static int Run(double value) => System.Convert.ToInt32(value);
        public static int Invoke(double value) => System.Convert.ToInt32(value);
    }
}
