namespace TelvoLio.Dispositions
{
    // Helper call: records the transfer of a disposition in the booking history (DBConnect.AddBookingHistory).
    internal static partial class InstanceHolder1234
    {
        public static void Invoke(DBConnect db, string query, bool flag, int first, int second, string serial, string reference, int userId)
            => db.AddBookingHistory(query, flag, first, second, serial, reference, userId);
    }
}
