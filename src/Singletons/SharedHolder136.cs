// Helper call class.
namespace Singletons
{
    internal static partial class SharedHolder136
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, System.Drawing.Size a1) { a0.ClientSize = a1; }
    }
}
