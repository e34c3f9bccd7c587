namespace TelvoLio.Dispositions
{
    // Helper call: splits a text at the given characters.
    internal static partial class StringSplitter
    {
        public static string[] Invoke(string text, char[] separators) => text.Split(separators);
    }
}
