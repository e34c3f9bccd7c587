using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>The 4473 record and its status row as the seller window's complete, cancel and page steps read and write them.</summary>
    internal static class F4473_data
    {
        /// <summary>The 4473 with this id (table F4473).</summary>
        public static F4473 GetDataRow(DataAccess dataAccess, int id)
        {
            return dataAccess.GetF4473(id);
        }

        /// <summary>Writes the 4473's status row.</summary>
        public static void UpdateStatus(DataAccess dataAccess, Status_Model status)
        {
            dataAccess.SaveStatus(status);
        }

        /// <summary>Removes the 4473 and its status row.</summary>
        public static bool Delete(DataAccess dataAccess, int id)
        {
            return dataAccess.DeleteF4473(id);
        }
    }
}
