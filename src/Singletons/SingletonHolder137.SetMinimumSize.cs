// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder137
    {
        public static void Call(System.Windows.Forms.WebBrowser a0, System.Drawing.Size a1) { a0.MinimumSize = a1; }
    }
}
