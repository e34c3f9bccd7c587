// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2 (the Edge WebView2 browser control, which needs the
// Windows-only WebView2 runtime): a plain control that creates its CoreWebView2 on EnsureCoreWebView2Async (or when
// a Source is first set), passes navigations to it, and shows the address as a link that opens in the system's
// browser, since the page itself cannot be shown here.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : UserControl, ISupportInitialize
    {
        private readonly LinkLabel addressLink;
        private Uri source;
        private double zoomFactor = 1d;
        private bool navigationPending;

        public WebView2()
        {
            addressLink = new LinkLabel { Dock = DockStyle.Top, AutoSize = true };
            addressLink.LinkClicked += OnAddressClicked;
            Controls.Add(addressLink);
            DefaultBackgroundColor = Color.White;
        }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        [Browsable(false)]
        public CoreWebView2 CoreWebView2 { get; private set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        /// <summary>Whether files dropped on the control may be opened; kept only, as no page is shown.</summary>
        public bool AllowExternalDrop { get; set; }

        public Color DefaultBackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public double ZoomFactor
        {
            get { return zoomFactor; }
            set
            {
                if (value <= 0)
                    throw new ArgumentOutOfRangeException(nameof(value));
                zoomFactor = value;
                addressLink.Font = new Font(Font.FontFamily, (float)(Font.Size * value));
            }
        }

        public Uri Source
        {
            get { return source; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                source = value;
                addressLink.Text = value.AbsoluteUri;
                addressLink.LinkArea = new LinkArea(0, addressLink.Text.Length);
                // As in WebView2, the navigation runs later on the UI thread, so handlers attached
                // after Source is set still see its outcome.
                if (IsHandleCreated)
                    BeginInvoke(new Action(NavigateToSource));
                else
                    navigationPending = true;
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
                Initialize(environment);
            return Task.FromResult(0);
        }

        /// <summary>No script engine runs here: the result is "null", as for a script that yields nothing.</summary>
        public Task<string> ExecuteScriptAsync(string script)
        {
            if (CoreWebView2 == null)
                throw new InvalidOperationException("The instance of CoreWebView2 is uninitialized; call EnsureCoreWebView2Async first.");
            return CoreWebView2.ExecuteScriptAsync(script);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Initialize(CoreWebView2Environment environment)
        {
            if (environment == null)
                environment = CoreWebView2Environment.CreateAsync(CreationProperties?.BrowserExecutableFolder, CreationProperties?.UserDataFolder).Result;
            CoreWebView2 = new CoreWebView2(environment);
            CoreWebView2.NavigationCompleted += (sender, e) => NavigationCompleted?.Invoke(this, e);
            CoreWebView2.WebMessageReceived += (sender, e) => WebMessageReceived?.Invoke(this, e);
            CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs(null));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (navigationPending)
            {
                navigationPending = false;
                BeginInvoke(new Action(NavigateToSource));
            }
        }

        private void NavigateToSource()
        {
            if (CoreWebView2 == null)
                Initialize(null);
            CoreWebView2.Navigate(source.AbsoluteUri);
        }

        private void OnAddressClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (source != null && (source.Scheme == Uri.UriSchemeHttp || source.Scheme == Uri.UriSchemeHttps))
                Process.Start(new ProcessStartInfo(source.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
