namespace Singletons
{
    /// <summary>
    /// Saves the store's details as a new row (DBConnect.InsertStoreInfo).
    /// </summary>
    internal static partial class Holder004
    {
        public static void Invoke(TelvoLio.DBConnect db, string tradeName, string street1, string street2, string city, string state, string zip, string phone, string fax, string ffl, string pawn, string solePro, string manufact, string ein) { db.InsertStoreInfo(tradeName, street1, street2, city, state, zip, phone, fax, ffl, pawn, solePro, manufact, ein); }
    }
}
