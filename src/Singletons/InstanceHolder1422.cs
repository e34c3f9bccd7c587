// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1422
    {
        public static TelvoLio.QBVendor.AddQBVendor Invoke(System.Data.DataTable a0, int a1, System.Data.DataTable a2, System.Data.DataTable a3) { return new TelvoLio.QBVendor.AddQBVendor(a0, a1, a2, a3); }
    }
}
