namespace DataAccess
{
    // Helper call: the text without leading and trailing blanks.
    internal static class Singleton045
    {
        public static string Invoke(string text) => text.Trim();
        public static string c65b74b6c807321bdb9bcf4bd96232f9a(string text) => text.Trim();
    }
}
