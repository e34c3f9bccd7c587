// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder1043
    {
        public static System.Collections.Generic.IEnumerator<string> Invoke(System.Collections.Generic.IEnumerable<string> a0) { return a0.GetEnumerator(); }
    }
}
