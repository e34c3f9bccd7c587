namespace DataAccess
{
    // Helper call: a text value as it is stored (its surrounding blanks removed).
    internal static class TextConverter
    {
        public static string Call(string text) => text.Trim();
        public static string Invoke(string text) => text.Trim();
    }
}
