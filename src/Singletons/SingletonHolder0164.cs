// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder0164
    {
        public static void Invoke(string a0, int a1, string a2) { System.Diagnostics.Debug.WriteLine(string.Format(a0, a1, a2)); }
    }
}
