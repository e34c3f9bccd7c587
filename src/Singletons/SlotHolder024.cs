// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder024
    {
        public static string Read(TelvoLio.Models.F4473 a0) { return a0.addressStreet; }
        public static string Invoke(TelvoLio.Models.F4473 a0) { return a0.BuyerName; }
    }
}
