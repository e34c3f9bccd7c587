// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder54
    {
        public static bool AreEqual(string a0, string a1) { return a0.Contains(a1); }
        public static bool Contains(string a0, string a1) { return a0.Contains(a1); }
        public static bool Matches(string a0, string a1) { return a0.Contains(a1); }
    }
}
