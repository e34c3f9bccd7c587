// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder136
    {
        public static string GetValue() { return TelvoLio.Global._QuickBooksSaleTaxItem; }
        public static string Create() { return TelvoLio.Global._QuickBooksSaleTaxItem; }
    }
}
