using System;
using Singletons;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The QuickBooks steps of the Form 3 disposition window's save (written from its calls): the connection through
    /// the QuickBooks gateway, and the firearm's QuickBooks export flag (firearms.QuickBooksExport).
    /// </summary>
    internal static class QuickBooksManagement
    {
        /// <summary>Connects to QuickBooks for the session; the session's connected state follows the result.</summary>
        public static void ConnectToQuickBooks(DBConnect db, int recordId)
        {
            OpenConnection(db, recordId);
        }

        /// <summary>Tests the QuickBooks connection; true when it opened.</summary>
        public static bool OpenConnection(DBConnect db, int recordId)
        {
            using (QuickBooksGateway gateway = new QuickBooksGateway())
            {
                Global._QuickBooksConnected = gateway.TestConnection();
            }
            return Global._QuickBooksConnected;
        }

        /// <summary>Sets the firearm's QuickBooks export flag as of the date; true when the firearm was found.</summary>
        public static bool AddNewDisposition(DBConnect db, int firearmId, int export, DateTime date)
        {
            return db.ExecuteWithValues("UPDATE dbo.[firearms] SET [QuickBooksExport] = @export, [updateDt] = @date WHERE [id] = @id", new { id = firearmId, export, date }) > 0;
        }
    }
}
