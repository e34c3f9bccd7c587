namespace TelvoLio.Scrap
{
    /// <summary>
    /// The start values the scrap windows read as Program.X: the signed-in user (kept in Global._user_id) and the
    /// connection name their DBConnect is made with (the one the program's other windows pass).
    /// </summary>
    internal static class Program
    {
        public static string ConnectionString
        {
            get { return "DefaultConnection"; }
        }

        public static int UserId
        {
            get { return Global._user_id; }
            set { Global._user_id = value; }
        }
    }
}
