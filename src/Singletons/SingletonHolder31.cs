// Helper call class: the QuickBooks item
// field the windows match the program's SKUs against (the QBItemName of the QuickBooks settings, Global._QuickBooksItem).
namespace Singletons
{
    internal static partial class SingletonHolder31
    {
        public static string Current() { return TelvoLio.Global._QuickBooksItem; }
        public static string Get() { return TelvoLio.Global._QuickBooksItem; }
        public static string GetColumnName() { return TelvoLio.Global._QuickBooksItem; }
        public static string GetKey() { return TelvoLio.Global._QuickBooksItem; }
        public static string GetKeyColumn() { return TelvoLio.Global._QuickBooksItem; }
        public static string GetText() { return TelvoLio.Global._QuickBooksItem; }
        public static string Invoke() { return TelvoLio.Global._QuickBooksItem; }
        public static string Key() { return TelvoLio.Global._QuickBooksItem; }
        public static string c2c7548fd596d730833f05cbe6abc3180() { return TelvoLio.Global._QuickBooksItem; }
    }
}
