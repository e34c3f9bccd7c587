namespace Singletons
{
    // Helper call: joins the parts of a text (names, addresses, file names) into one string.
    internal static partial class StringJoiner
    {
        public static string Call(string[] parts) => string.Concat(parts);
        public static string Invoke(string[] parts) => string.Concat(parts);
    }
}
