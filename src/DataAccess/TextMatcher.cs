namespace DataAccess
{
    // Helper call: whether two texts are the same.
    internal static class TextMatcher
    {
        public static bool Call(string a, string b) => string.Equals(a, b);
    }
}
