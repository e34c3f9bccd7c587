namespace DataAccess
{
    // Helper call: whether the chosen date is kept from one entry to the next (the sticky-date option, Global._StickyDate).
    internal static class EmptyDateChecker
    {
        public static bool Call() => TelvoLio.Global._StickyDate;
        public static bool Run() => TelvoLio.Global._StickyDate;
        public static bool InvokeStatic() => TelvoLio.Global._StickyDate;
    }
}
