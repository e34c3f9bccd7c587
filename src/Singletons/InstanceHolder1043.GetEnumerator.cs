// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1043
    {
        public static System.Collections.Generic.IEnumerator<string> Invoke(System.Collections.Generic.IEnumerable<string> a0) { return a0.GetEnumerator(); }
    }
}
