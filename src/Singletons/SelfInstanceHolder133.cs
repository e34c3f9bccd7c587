namespace Singletons
{
    // Helper call: part of a string.
    internal static partial class SelfInstanceHolder133
    {
        public static string Invoke(string text, int start, int length) => text.Substring(start, length);
    }
}
