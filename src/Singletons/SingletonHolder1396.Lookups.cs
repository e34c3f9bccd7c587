// Helper call class: the address lookup window's overloads.
namespace Singletons
{
    internal static partial class SingletonHolder1396
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, string a1) { a0.Name = a1; }
    }
}
