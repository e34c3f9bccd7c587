namespace DataAccess
{
    // Helper call: the text without leading and trailing blanks.
    internal static class Singleton045
    {
        public static string Invoke(string text) => text.Trim();
    }
}
