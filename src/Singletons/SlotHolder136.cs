// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder136
    {
        public static string GetValue() { return TelvoLio.Global._QuickBooksSaleTaxItem; }
        public static string Create() { return TelvoLio.Global._QuickBooksSaleTaxItem; }
    }
}
