using Dapper;
using TelvoLio.Models;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio
{
    /// <summary>
    /// Vendor calls of the FFL number box (TextBoxFFLValidator), written from their callers.
    /// </summary>
    public partial class DataAccess
    {
        /// <summary>The vendor with this FFL number; a new vendor (VendorID 0) holding the number when there is none.</summary>
        public Vendor_Model LoadVendorByFFLNumber(string fflNumber)
        {
            int id = GetVendorID(fflNumber);
            if (id > 0)
            {
                return GetVendor(id);
            }
            Vendor_Model vendor = new Vendor_Model();
            vendor.FFLNumber = fflNumber;
            return vendor;
        }

        /// <summary>Stores the vendor: a new one (VendorID 0 or less) is inserted and gets its id, a stored one is updated.</summary>
        public void SaveVendor(Vendor_Model record)
        {
            if (record.VendorID > 0)
            {
                UpdateVendor(record);
            }
            else
            {
                record.VendorID = InsertVendor(record);
            }
        }

        /// <summary>Every vendor row (table Vendor).</summary>
        public DataTable LoadVendors
        {
            get
            {
                DataTable table = new DataTable();
                using (IDbConnection dbConnection = new SqlConnection(this.ConnectionString))
                {
                    table.Load(dbConnection.ExecuteReader("SELECT * FROM Vendor"));
                }
                return table;
            }
        }

        /// <summary>True when the table has a column of this name.</summary>
        public bool IsColumnExists(DataTable table, string columnName)
        {
            return table != null && table.Columns.Contains(columnName);
        }
    }
}
