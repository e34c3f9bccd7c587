// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder1122
    {
        public static string GetValue() { return TelvoLio.Global._QuickBooksTaxCodeID; }
        public static string Create() { return TelvoLio.Global._QuickBooksTaxCodeID; }
    }
}
