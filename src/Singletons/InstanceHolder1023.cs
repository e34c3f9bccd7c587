// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1023
    {
        public static string Get() { return TelvoLio.Global._UserName; }
    }
}
