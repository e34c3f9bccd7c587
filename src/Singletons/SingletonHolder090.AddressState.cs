// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder090
    {
        public static string GetState(TelvoLio.AddressParseResult a0) { return a0.State; }
        public static string Invoke(TelvoLio.AddressParseResult a0) { return a0.State; }
    }
}
