using System.Data;

namespace TelvoLio.ManControls
{
    /// <summary>
    /// The SKU check of the manufacturing drop-downs: whether a typed value is a known SKU of a
    /// manufactured firearm.
    /// </summary>
    public static class DataQuery
    {
        public static bool ValidSku(string sku, DBConnect db)
        {
            DataTable table = db.Select("SELECT Sku FROM ManufacturedFirearms WHERE Sku = @para_string_1", 0, 0, sku, "", "", false);
            return table.Rows.Count > 0;
        }

        public static string InvalidMANData()
        {
            return "This value is not a known SKU of a manufactured firearm.";
        }
    }
}
