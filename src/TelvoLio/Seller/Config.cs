namespace TelvoLio.Seller
{
    /// <summary>Switches of the signature step: the signature pad answers (Global._TopazConnected) and the sale database opens.</summary>
    internal static class Config
    {
        public static bool SignaturePadConnected
        {
            get { return Global._TopazConnected; }
        }

        public static bool SellDBConnection
        {
            get
            {
                using (DBConnect database = new DBConnect())
                {
                    return database.CanOpenConnection();
                }
            }
        }
    }
}
