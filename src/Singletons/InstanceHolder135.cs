// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder135
    {
        public static bool Invoke(System.Collections.IEnumerator a0) { return a0.MoveNext(); }
        public static bool MoveNext(System.Collections.IEnumerator a0) { return a0.MoveNext(); }
    }
}
