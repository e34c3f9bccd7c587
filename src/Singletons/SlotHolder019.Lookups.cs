// Helper call class: the address lookup window's overloads.
namespace Singletons
{
    internal static partial class SlotHolder019
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, System.Windows.Forms.FormStartPosition a1) { a0.StartPosition = a1; }
    }
}
