// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder047
    {
        public static TelvoLio.AddressParser Instance() { return new TelvoLio.AddressParser(); }
        public static TelvoLio.AddressParser Invoke() { return new TelvoLio.AddressParser(); }
    }
}
