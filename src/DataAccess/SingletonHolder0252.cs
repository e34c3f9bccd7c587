namespace DataAccess
{
    // Helper call: the id of the signed-in user (kept in TelvoLio.Global).
    internal static class SingletonHolder0252
    {
        public static int Call() => TelvoLio.Global._user_id;
        public static int Create() => TelvoLio.Global._user_id;
        public static int Execute() => TelvoLio.Global._user_id;
        public static int Get() => TelvoLio.Global._user_id;
        public static int Invoke() => TelvoLio.Global._user_id;
    }
}
