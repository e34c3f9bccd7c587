namespace TelvoLio.ManScrap
{
    /// <summary>
    /// The user the scrap dialog records a scrap for: the program's signed-in user id.
    /// </summary>
    internal static class ManageProperties
    {
        public static int currUserID
        {
            get { return TelvoLio.Global._user_id; }
            set { TelvoLio.Global._user_id = value; }
        }
    }
}
