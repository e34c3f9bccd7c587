// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1102
    {
        public static string GetCity(TelvoLio.AddressParseResult a0) { return a0.City; }
        public static string Invoke(TelvoLio.AddressParseResult a0) { return a0.City; }
        public static string[] Call(string a0, string[] a1, System.StringSplitOptions a2) { return a0.Split(a1, a2); }
    }
}
