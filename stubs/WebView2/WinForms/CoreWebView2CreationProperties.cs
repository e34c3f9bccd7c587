// Stand-in for Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties (WebView2 runtime, Windows-only).
namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
        public string BrowserExecutableFolder { get; set; }

        public string UserDataFolder { get; set; }

        public string Language { get; set; }
    }
}
