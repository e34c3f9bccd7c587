using System.Data;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The licensees the FFL disposition window transfers to (dbo.Vendor), under the column names the window reads:
    /// ID, Name, Address1, Address2, City, State, ZipCode, Phone, FFLNumber.
    /// </summary>
    internal sealed class StoresRepository
    {
        public static readonly StoresRepository Instance = new StoresRepository();

        private StoresRepository()
        {
        }

        /// <summary>The licensee of that name.</summary>
        public DataTable GetByStoreName(DBConnect db, string name)
        {
            return db.Select("SELECT [VendorID] AS [ID], [Name], [Street1] AS [Address1], [Street2] AS [Address2], [City], [State], [ZipCode], [phone] AS [Phone], [FFLNumber] FROM dbo.[Vendor] WHERE [Name] = @para_string_1",
                0, 0, name, "", "", false);
        }
    }
}
