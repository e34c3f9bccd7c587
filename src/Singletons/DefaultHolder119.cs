namespace Singletons
{
    // Helper call: joins three strings.
    internal static partial class DefaultHolder119
    {
        public static string Call(string a, string b, string c) => string.Concat(a, b, c);
        public static string Invoke(string a, string b, string c) => string.Concat(a, b, c);
        public static string Run(string a, string b, string c) => string.Concat(a, b, c);
    }
}
