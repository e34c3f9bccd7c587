namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The disposition write of the gunsmith return's replacement path: the same record the other
    /// replacement path writes (DBConnect.DispositionTransaction, with the return date, the six
    /// values of the returned firearm, the replacement's id and the user).
    /// </summary>
    internal static class DispositionData
    {
        public static void UpdateFirearmReturn(DBConnect connection, string returnDate, string value1, string value2, string value3, string value4, string value5, string value6, int newFirearmId, int userId)
        {
            connection.DispositionTransaction(returnDate, value1, value2, value3, value4, value5, value6, newFirearmId, userId);
        }
    }
}
