namespace DataAccess
{
    // Helper call: whether the chosen date is kept between entries (Global._StickyDate).
    internal static class SingletonHolder041
    {
        public static bool Invoke() => TelvoLio.Global._StickyDate;
    }
}
