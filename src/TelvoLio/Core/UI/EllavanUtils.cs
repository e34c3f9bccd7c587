namespace TelvoLio.Core.UI
{
    /// <summary>Identification-type lookup of the ID edit window.</summary>
    public static class EllavanUtils
    {
        /// <summary>True when the identification type table holds a row with the id.</summary>
        public static bool DoesIDExist(DBConnect database, int id)
        {
            return database.GetIDFullDataById(id).Rows.Count > 0;
        }
    }
}
