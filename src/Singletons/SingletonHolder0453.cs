// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0453
    {
        public static bool Call(System.Collections.IEnumerator a0) { return a0.MoveNext(); }
        public static bool Invoke(System.Collections.Generic.IEnumerator<string> a0) { return a0.MoveNext(); }
    }
}
