// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class Marker065
    {
        public static string Call(string a0, string a1, string a2) { return a0.Replace(a1, a2); }
    }
}
