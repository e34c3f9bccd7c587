// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SharedHolder136
    {
        public static void Invoke(TelvoLio.Lookups.AddressLookup a0, System.Drawing.Size a1) { a0.ClientSize = a1; }
    }
}
