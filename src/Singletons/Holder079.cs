namespace Singletons
{
    // Helper call: the vendor id stored for a licence number.
    internal static partial class Holder079
    {
        public static int Invoke(TelvoLio.DataAccess data, string fflNumber) => data.GetVendorID(fflNumber);
    }
}
