// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder1023
    {
        public static string Get() { return TelvoLio.Global._UserName; }
    }
}
