namespace Singletons
{
    // Helper call: splits a string at the given characters.
    internal static partial class Holder119
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
        public static string[] Call(string text, char[] separators) => text.Split(separators);
    }
}
