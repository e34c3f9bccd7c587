// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder005
    {
        public static bool AreEqual(string a0, string a1) { return a0 == a1; }
        public static bool Invoke(string a0, string a1) { return a0 == a1; }
        public static bool Matches(string a0, string a1) { return a0 == a1; }
    }
}
