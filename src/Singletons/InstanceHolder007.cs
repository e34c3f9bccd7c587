// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder007
    {
        public static string Invoke(System.Collections.Generic.IEnumerator<string> a0) { return a0.Current; }
    }
}
