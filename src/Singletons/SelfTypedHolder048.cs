// Helper call class.
namespace Singletons
{
    internal static partial class SelfTypedHolder048
    {
        public static System.Windows.Forms.WebBrowser Invoke() { return new System.Windows.Forms.WebBrowser(); }
    }
}
