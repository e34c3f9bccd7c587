namespace Singletons
{
    // Helper call: joins four texts.
    internal static partial class SingletonHolder1122
    {
        public static string Run(string a, string b, string c, string d) => string.Concat(a, b, c, d);
    }
}
