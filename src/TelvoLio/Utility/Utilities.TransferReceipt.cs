using System;
using System.Data;

namespace TelvoLio.Utility
{
    /// <summary>What the transfer receipt (CreatePDF.createTransferReceipt) reads: the program's folder and the company it is made by.</summary>
    public static partial class Utilities
    {
        /// <summary>The folder the program runs from (its templates' folder).</summary>
        public static string getApplicationFolderNamePublic()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>The store's row under the receipt's column names (Companyname, its trade name, address and licence).</summary>
        public static DataTable getCompanyInfo()
        {
            using (DataAccess data = new DataAccess())
            {
                return data.Select(@"SELECT TOP 1 [Store_Name] AS [Companyname], [Store_Trade_Name] AS [Tradename], [Store_Address] AS [Address],
    [Store_Address_City] AS [City], [Store_Address_State] AS [State], [Store_Address_Zip] AS [Zip], [License_Number] AS [License] FROM dbo.[Store] ORDER BY [id]");
            }
        }
    }
}
