// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder014
    {
        public static string Get(TelvoLio.Models.F4473 a0) { return a0.Suffix; }
        public static string Read(TelvoLio.Models.F4473 a0) { return a0.Suffix; }
    }
}
