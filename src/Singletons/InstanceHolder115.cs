// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder115
    {
        public static string Invoke(TelvoLio.DBConnect a0, string a1) { System.Data.DataTable link = a0.Select("SELECT qbitem_id FROM QBItemsxRef WHERE sku = @para_string_1", 0, 0, a1, "", "", false); return link.Rows.Count > 0 ? System.Convert.ToString(link.Rows[0][0]) : string.Empty; }
        public static string LookupItemId(TelvoLio.DBConnect a0, string a1) { return Invoke(a0, a1); }
    }
}
