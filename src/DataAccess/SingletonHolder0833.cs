namespace DataAccess
{
    // Helper call: whether two dates are the same day.
    internal static class SingletonHolder0833
    {
        public static bool Invoke(System.DateTime first, System.DateTime second) => first.Date == second.Date;
    }
}
