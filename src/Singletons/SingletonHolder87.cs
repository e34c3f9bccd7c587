// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder87
    {
        public static TelvoLio.AddressParseResult Invoke(TelvoLio.AddressParser a0, string a1) { return a0.ParseAddress(a1); }
        public static TelvoLio.AddressParseResult Parse(TelvoLio.AddressParser a0, string a1) { return a0.ParseAddress(a1); }
    }
}
