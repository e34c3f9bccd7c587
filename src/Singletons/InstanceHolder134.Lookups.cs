// Helper call class: the address lookup window's overloads.
namespace Singletons
{
    internal static partial class InstanceHolder134
    {
        public static void Call(TelvoLio.Lookups.AddressLookup a0, string a1) { a0.Text = a1; }
    }
}
