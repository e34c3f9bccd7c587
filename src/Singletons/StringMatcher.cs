namespace Singletons
{
    // Helper call: whether two strings are equal.
    internal static partial class StringMatcher
    {
        public static bool Call(string a, string b) => a == b;
        public static bool Matches(string a, string b) => a == b;
        public static bool Evaluate(string a, string b) => a == b;
    }
}
