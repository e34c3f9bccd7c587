namespace Singletons
{
    // Helper call: whether the date entered stays for the next record (Global._StickyDate), under
    // the member name the acquisition windows call.
    internal static partial class SingletonHolder0292
    {
        public static bool Call() => TelvoLio.Global._StickyDate;
    }
}
