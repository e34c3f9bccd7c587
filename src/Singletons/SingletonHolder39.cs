// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder39
    {
        public static string Convert(string a0) { return a0.Normalize(); }
        public static string Normalize(string a0) { return a0.Normalize(); }
        public static string Parse(string a0) { return a0.Normalize(); }
        public static string ParseAmount(string a0) { return a0.Normalize(); }
        public static string ToNumber(string a0) { return a0.Normalize(); }
        public static string Transform(string a0) { return a0.Normalize(); }
        public static string ToLower(string a0) { return a0.ToLower(); }
    }
}
