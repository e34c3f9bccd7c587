// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder123
    {
        public static string Read(TelvoLio.Models.F4473 a0) { return a0.addressCity; }
    }
}
