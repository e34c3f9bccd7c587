using System.Data;

namespace TelvoLio.Core
{
    /// <summary>Reads of the export Ellavan window (written from its caller, ExportEllavan).</summary>
    public static class EllaVan
    {
        /// <summary>
        /// The record book rows of one listing, with the columns of the bound book (as getEllavanAllTransactions gives
        /// them): "Incoming" the acquisitions (firearms with an acquisition date) in the order acquired, "Outgoing"
        /// the dispositions (firearms with a disposition date) in the order disposed of, "ATF_5300.23" or empty the
        /// whole book in the order acquired. Deleted firearms are left out. The values go through DBConnect.Select.
        /// </summary>
        public static DataTable getEllavanData(DBConnect connection, string showing, int para_int_1, int para_int_2,
            string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            string query = "SELECT [id] AS [Id], [Manufacturer] AS [manufacturer], [importer], [model], [serialnumber], [firearmtype], [calibergauge],"
                + " [coo] AS [CountryOfOrigin], [sku] AS [Sku], [description],"
                + " [acquiredate], [acquirename], [acquirestreet1], [acquirestreet2], [acquirecity], [acquirestate], [acquirezip], [acquireffl], [acquiretype],"
                + " [dispositiondate], [dispositionname], [dispositionstreet1], [dispositionstreet2], [dispositioncity], [dispositionstate], [dispositionzip],"
                + " [dispositionnumber], [dispositionffl], [dispositiontype], [multiple], [parent_id], [tempid], [voided], [dros] AS [DealerRecordOfSale]"
                + " FROM [firearms] WHERE ISNULL([deleted], 0) = 0";
            if (showing == "Incoming")
            {
                query += " AND [acquiredate] IS NOT NULL ORDER BY [acquiredate], [id]";
            }
            else if (showing == "Outgoing")
            {
                query += " AND [dispositiondate] IS NOT NULL ORDER BY [dispositiondate], [id]";
            }
            else
            {
                query += " ORDER BY [acquiredate], [id]";
            }
            return connection.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }
    }
}
