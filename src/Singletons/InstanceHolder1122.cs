// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1122
    {
        public static string GetValue() { return TelvoLio.Global._QuickBooksTaxCodeID; }
        public static string Create() { return TelvoLio.Global._QuickBooksTaxCodeID; }
    }
}
