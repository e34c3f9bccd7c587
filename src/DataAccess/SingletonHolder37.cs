namespace DataAccess
{
    // Helper call: records whether the chosen date is kept between entries (Global._StickyDate).
    internal static class SingletonHolder37
    {
        public static void Invoke(bool stickyDate) => TelvoLio.Global._StickyDate = stickyDate;
    }
}
