// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder37
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, string a1) { a0.Zip = a1; }
    }
}
