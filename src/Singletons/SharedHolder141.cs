// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SharedHolder141
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, string a1) { a0.Street = a1; }
    }
}
