using System;
using System.Data;
using System.Data.SqlClient;

namespace TelvoLio.Vendors
{
    /// <summary>
    /// Supplier records of the vendor edit window: the record by id (DBConnect.GetVendorInfo, which always
    /// gives at least one row), whether it is on hold, and its status (1 active, 0 inactive).
    /// </summary>
    public static class VendorDB
    {
        public static DataTable GetVendorById(DBConnect db, int id, bool manufacturing)
        {
            return db.GetVendorInfo(id, manufacturing);
        }

        public static bool IsVendorOnHold(DBConnect db, int vendorId, bool manufacturing)
        {
            using (SqlConnection connection = new SqlConnection(db.connectionString))
            using (SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM Manufacturers WHERE id = @id AND OnHold = 1", connection))
            {
                command.Parameters.AddWithValue("@id", vendorId);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        public static bool SetVendorStatus(DBConnect db, int vendorId, int status)
        {
            using (SqlConnection connection = new SqlConnection(db.connectionString))
            using (SqlCommand command = new SqlCommand("UPDATE Manufacturers SET Active = @Active WHERE id = @id", connection))
            {
                command.Parameters.AddWithValue("@Active", status);
                command.Parameters.AddWithValue("@id", vendorId);
                connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
        }
    }
}
