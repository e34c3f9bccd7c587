// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder135
    {
        public static bool Invoke(System.Collections.IEnumerator a0) { return a0.MoveNext(); }
        public static bool MoveNext(System.Collections.IEnumerator a0) { return a0.MoveNext(); }
    }
}
