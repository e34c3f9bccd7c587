// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0385
    {
        public static void Call(System.Windows.Forms.WebBrowser a0, string a1) { a0.Navigate(a1); }
    }
}
