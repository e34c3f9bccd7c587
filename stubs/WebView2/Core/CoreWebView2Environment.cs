// Stand-in for Microsoft.Web.WebView2.Core.CoreWebView2Environment (WebView2 runtime, Windows-only): the browser
// environment; it only keeps its user data folder.
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2EnvironmentOptions
    {
        public string AdditionalBrowserArguments { get; set; }

        public string Language { get; set; }
    }

    public class CoreWebView2Environment
    {
        private CoreWebView2Environment(string browserExecutableFolder, string userDataFolder, CoreWebView2EnvironmentOptions options)
        {
            BrowserExecutableFolder = browserExecutableFolder;
            UserDataFolder = userDataFolder;
            Options = options;
        }

        public string BrowserExecutableFolder { get; private set; }

        public string UserDataFolder { get; private set; }

        public CoreWebView2EnvironmentOptions Options { get; private set; }

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment(browserExecutableFolder, userDataFolder, options));
        }
    }
}
