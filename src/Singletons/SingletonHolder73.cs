// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder73
    {
        public static bool Call(string a0, string a1) { return a0.Contains(a1); }
    }
}
