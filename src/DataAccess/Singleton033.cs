namespace DataAccess
{
    // Helper call: whether the date entered stays for the next record (Global._StickyDate), as
    // SingletonHolder0292 in the same switch-panel check of the acquisition windows.
    internal static class Singleton033
    {
        public static bool Call() => TelvoLio.Global._StickyDate;
        public static bool Invoke() => TelvoLio.Global._StickyDate;
        public static bool Get() => TelvoLio.Global._StickyDate;
        public static bool InvokeStatic() => TelvoLio.Global._StickyDate;
    }
}
