// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder1307
    {
        public static string Invoke(string a0, string a1, string a2) { return string.Concat(a0, a1, a2); }
    }
}
