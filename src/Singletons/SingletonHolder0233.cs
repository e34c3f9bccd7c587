// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0233
    {
        public static System.Data.DataTable Invoke(TelvoLio.DBConnect a0, int a1, bool a2) { System.Data.DataTable vendor = a0.Select("SELECT * FROM Vendor WHERE VendorID = @para_int_1", a1, 0, "", "", "", false); if (vendor.Rows.Count == 0) vendor.Rows.Add(vendor.NewRow()); return vendor; }
    }
}
