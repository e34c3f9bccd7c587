namespace TelvoLio
{
    /// <summary>
    /// The user-table value the PDF writer (CreatePDF.ProcessPDF) selects the printer by: the printer procedure
    /// (spTelvoLioUserTable_PrinterSelect_byID_Valid) reads the current user's configured record, so the id it is
    /// given is the signed-in user's (Global._user_id).
    /// </summary>
    public static class UserTable
    {
        public static class FFLUsers
        {
            public static int PrinterID
            {
                get { return Global._user_id; }
            }
        }
    }
}
