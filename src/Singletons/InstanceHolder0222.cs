// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class InstanceHolder0222
    {
        public static string Invoke(string a0, string a1) { return string.Format(a0, a1); }
    }
}
