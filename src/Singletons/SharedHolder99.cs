namespace Singletons
{
    // Helper call: the position of a character in a string.
    internal static partial class SharedHolder99
    {
        public static int Invoke(string text, char c) => text.IndexOf(c);
    }
}
