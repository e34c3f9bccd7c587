namespace DataAccess
{
    // Helper call: a cell value as a whole number (Convert.ToInt32).
    internal static class SingletonHolder0079
    {
        public static int Call(object value) => System.Convert.ToInt32(value);
    }
}
