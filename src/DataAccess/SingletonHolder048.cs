namespace DataAccess
{
    // Helper call: today's date as short text (the date the send caption and alerts name).
    internal static class SingletonHolder048
    {
        public static string Call() => System.DateTime.Today.ToShortDateString();
        public static string Invoke() => System.DateTime.Today.ToShortDateString();
    }
}
