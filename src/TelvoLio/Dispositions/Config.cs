namespace TelvoLio.Dispositions
{
    /// <summary>
    /// What the scrap (destruction) disposition list reads: the program's catalog, the statement
    /// that lists a destruction form's firearms, and the signed-in user. (Written from its caller,
    /// the Scrap control.)
    /// </summary>
    internal static class Config
    {
        /// <summary>The catalog the destruction forms are kept in.</summary>
        public const string DatabasePath = "telvolio";

        /// <summary>The firearms of one destruction form (@para_int_1 its id).</summary>
        public const string SelItemDisp = "SELECT i.*, f.serialnumber, f.make, f.model, f.caliber, f.type FROM dbo.[DispositionFormItems] i LEFT JOIN dbo.[firearms] f ON f.[id] = i.[FirearmID] WHERE i.[FormID] = @para_int_1";

        /// <summary>The signed-in user.</summary>
        public static int CurrentUser
        {
            get { return Global._user_id; }
        }
    }
}
