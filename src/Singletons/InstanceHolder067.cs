// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder067
    {
        public static void Call(System.Windows.Forms.WebBrowser a0, System.Windows.Forms.WebBrowserDocumentCompletedEventHandler a1) { a0.DocumentCompleted += a1; }
        public static void Invoke(TelvoLio.DBConnect a0, System.Data.DataRow a1) { a0.InsertRow(a1); }
    }
}
