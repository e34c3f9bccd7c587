// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder021
    {
        public static string Invoke(TelvoLio.DBConnect a0, int a1) { System.Data.DataTable link = a0.Select("SELECT qbvendor_id FROM QBVendorsxRef WHERE vendor_id = @para_int_1", a1, 0, "", "", "", false); return link.Rows.Count > 0 ? System.Convert.ToString(link.Rows[0][0]) : string.Empty; }
    }
}
