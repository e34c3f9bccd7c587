namespace TelvoLio.ATF
{
    /// <summary>The dealer's set-up as the licence check needs it.</summary>
    public static class Config
    {
        /// <summary>Whether the dealer trades from more than one location (more than one store record).</summary>
        public static bool IsMultipleLoc()
        {
            using (DBConnect db = new DBConnect())
            {
                return db.GetStoreInfo().Rows.Count > 1;
            }
        }
    }
}
