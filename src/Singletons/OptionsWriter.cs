namespace Singletons
{
    /// <summary>
    /// Saves the store's details (DBConnect.UpdateStoreInfo).
    /// </summary>
    internal static partial class OptionsWriter
    {
        public static void Invoke(TelvoLio.DBConnect db, string tradeName, string street1, string street2, string city, string state, string zip, string phone, string fax, string ffl, string pawn, string solePro, string manufact, string ein, int storeId) { db.UpdateStoreInfo(tradeName, street1, street2, city, state, zip, phone, fax, ffl, pawn, solePro, manufact, ein, storeId); }
    }
}
