namespace Singletons
{
    // Helper call: joins four strings.
    internal static partial class SelfInstanceHolder075
    {
        public static string Invoke(string a, string b, string c, string d) => string.Concat(a, b, c, d);
    }
}
