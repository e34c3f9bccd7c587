using System.Data;
using TelvoLio;

namespace PdfExport
{
    /// <summary>The store (licensee) record the PDF exporter prints in its headers (DBConnect.GetStoreInfo).</summary>
    internal static class StoreInfo
    {
        public static DataTable Read()
        {
            using (DBConnect db = new DBConnect())
            {
                return db.GetStoreInfo();
            }
        }
    }
}
