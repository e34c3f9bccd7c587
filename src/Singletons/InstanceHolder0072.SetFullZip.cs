// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class InstanceHolder0072
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, bool a1) { a0.FullZip = a1; }
    }
}
