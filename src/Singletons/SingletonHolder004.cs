// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder004
    {
        public static System.Collections.Generic.List<string> Invoke() { return new System.Collections.Generic.List<string>(); }
    }
}
