// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder31
    {
        public static string Current() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string Get() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string GetColumnName() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string GetKey() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string GetKeyColumn() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string GetText() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string Invoke() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string Key() { return System.Windows.Forms.Clipboard.GetText(); }
        public static string c2c7548fd596d730833f05cbe6abc3180() { return System.Windows.Forms.Clipboard.GetText(); }
    }
}
