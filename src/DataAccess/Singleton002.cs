namespace DataAccess
{
    // Helper call: the rest of a text from a position (Substring).
    internal static class Singleton002
    {
        public static string Invoke(string text, int start) => text.Substring(start);
        public static string Call(string text, int start) => text.Substring(start);
    }
}
