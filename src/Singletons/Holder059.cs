namespace Singletons
{
    // Helper call: joins two strings.
    internal static partial class Holder059
    {
        public static string Call(string a, string b) => string.Concat(a, b);
        public static string Invoke(string a, string b) => string.Concat(a, b);
        public static string Evaluate(string a, string b) => string.Concat(a, b);
        public static string Run(string a, string b) => string.Concat(a, b);
    }
}
