// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0253
    {
        public static object Current(System.Collections.IEnumerator a0) { return a0.Current; }
        public static object GetCurrent(System.Collections.IEnumerator a0) { return a0.Current; }
        public static object Invoke(System.Collections.IEnumerator a0) { return a0.Current; }
    }
}
