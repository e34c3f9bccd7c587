// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0163
    {
        public static string GetZip(TelvoLio.AddressParseResult a0) { return a0.Zip; }
        public static string Invoke(TelvoLio.AddressParseResult a0) { return a0.Zip; }
    }
}
