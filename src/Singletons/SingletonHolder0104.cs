// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0104
    {
        public static string[] Call(System.Collections.Generic.List<string> a0) { return a0.ToArray(); }
    }
}
