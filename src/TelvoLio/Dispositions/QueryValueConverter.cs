namespace TelvoLio.Dispositions
{
    // Helper call: a value as a query takes it (its surrounding blanks removed).
    internal static partial class QueryValueConverter
    {
        public static string Invoke(string value) => value.Trim();
    }
}
