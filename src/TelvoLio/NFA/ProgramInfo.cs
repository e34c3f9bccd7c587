namespace TelvoLio.NFA
{
    /// <summary>
    /// Connection and query texts of the eForm 4 window: the catalog its DBConnect opens (the program's own,
    /// which holds the eForm requests, Forms_NFA) and the list of requests its filter grid shows, the form id
    /// first (DataGridViewColumnIndex.FFLDealID).
    /// </summary>
    internal static class ProgramInfo
    {
        public static string strControlDBConnection => "telvolio";
        public static string strNFAFSqlStr => "SELECT formid, Customer_ID, FirearmID, type, make, model, serial_number, caliber, trust_name, receiver_name, company, street1, street2, city, state, postal_code, status, date_submitted, date_completed FROM Forms_NFA ORDER BY formid";
    }
}
