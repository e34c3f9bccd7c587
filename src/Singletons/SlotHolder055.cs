// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder055
    {
        public static TelvoLio.QBCustomer.ShipToAddress Create(string a0, System.Data.DataTable a1) { return new TelvoLio.QBCustomer.ShipToAddress(a0, a1); }
    }
}
