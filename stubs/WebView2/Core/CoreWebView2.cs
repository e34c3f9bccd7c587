// Stand-in for Microsoft.Web.WebView2.Core.CoreWebView2 (WebView2 runtime, Windows-only): the browser core of a
// WebView2 control. No page can be loaded here: each navigation ends with NavigationCompleted reporting
// IsSuccess = false (CannotConnect), and scripts return "null", WebView2's answer when there is no result.
using System;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Settings
    {
        internal CoreWebView2Settings()
        {
            IsScriptEnabled = true;
            IsWebMessageEnabled = true;
            AreDefaultContextMenusEnabled = true;
            AreDevToolsEnabled = true;
            IsStatusBarEnabled = true;
        }

        public bool IsScriptEnabled { get; set; }

        public bool IsWebMessageEnabled { get; set; }

        public bool AreDefaultContextMenusEnabled { get; set; }

        public bool AreDevToolsEnabled { get; set; }

        public bool IsStatusBarEnabled { get; set; }
    }

    public class CoreWebView2
    {
        private ulong lastNavigationId;

        internal CoreWebView2(CoreWebView2Environment environment)
        {
            Environment = environment;
            Settings = new CoreWebView2Settings();
            Source = "about:blank";
        }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<CoreWebView2FrameCreatedEventArgs> FrameCreated;

        public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public CoreWebView2Environment Environment { get; private set; }

        public CoreWebView2Settings Settings { get; private set; }

        public string Source { get; private set; }

        public string DocumentTitle
        {
            get { return string.Empty; }
        }

        public void Navigate(string uri)
        {
            if (uri == null)
                throw new ArgumentNullException(nameof(uri));
            Source = uri;
            lastNavigationId++;
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(false, 0, CoreWebView2WebErrorStatus.CannotConnect, lastNavigationId));
        }

        /// <summary>No script engine runs here: the result is "null", as for a script that yields nothing.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            if (javaScript == null)
                throw new ArgumentNullException(nameof(javaScript));
            return Task.FromResult("null");
        }

        internal void OnFrameCreated(string name)
        {
            FrameCreated?.Invoke(this, new CoreWebView2FrameCreatedEventArgs(new CoreWebView2Frame(name)));
        }

        internal bool OnNewWindowRequested(string uri)
        {
            CoreWebView2NewWindowRequestedEventArgs e = new CoreWebView2NewWindowRequestedEventArgs(uri);
            NewWindowRequested?.Invoke(this, e);
            return e.Handled;
        }

        internal void OnWebMessageReceived(string message)
        {
            WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(Source, message, message == null ? "null" : "\"" + message.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""));
        }
    }
}
