// Stand-in for the WebView2 event argument types (Microsoft.Web.WebView2.Core; WebView2 runtime is Windows-only).
using System;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebErrorStatus
    {
        Unknown,
        CertificateCommonNameIsIncorrect,
        CertificateExpired,
        ClientCertificateContainsErrors,
        CertificateRevoked,
        CertificateIsInvalid,
        ServerUnreachable,
        Timeout,
        ErrorHttpInvalidServerResponse,
        ConnectionAborted,
        ConnectionReset,
        Disconnected,
        CannotConnect,
        HostNameNotResolved,
        OperationCanceled,
        RedirectFailed,
        UnexpectedError
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, int httpStatusCode, CoreWebView2WebErrorStatus webErrorStatus, ulong navigationId)
        {
            IsSuccess = isSuccess;
            HttpStatusCode = httpStatusCode;
            WebErrorStatus = webErrorStatus;
            NavigationId = navigationId;
        }

        public bool IsSuccess { get; private set; }

        public int HttpStatusCode { get; private set; }

        public CoreWebView2WebErrorStatus WebErrorStatus { get; private set; }

        public ulong NavigationId { get; private set; }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2InitializationCompletedEventArgs(Exception initializationException)
        {
            InitializationException = initializationException;
        }

        public bool IsSuccess
        {
            get { return InitializationException == null; }
        }

        public Exception InitializationException { get; private set; }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string message;

        internal CoreWebView2WebMessageReceivedEventArgs(string source, string message, string json)
        {
            Source = source;
            this.message = message;
            WebMessageAsJson = json;
        }

        public string Source { get; private set; }

        public string WebMessageAsJson { get; private set; }

        /// <summary>The message when it was posted as a string; throws when it was not.</summary>
        public string TryGetWebMessageAsString()
        {
            if (message == null)
                throw new ArgumentException("The message posted is not a string.");
            return message;
        }
    }

    public class CoreWebView2NewWindowRequestedEventArgs : EventArgs
    {
        internal CoreWebView2NewWindowRequestedEventArgs(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; private set; }

        public bool Handled { get; set; }

        public CoreWebView2 NewWindow { get; set; }
    }

    public class CoreWebView2Frame
    {
        internal CoreWebView2Frame(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class CoreWebView2FrameCreatedEventArgs : EventArgs
    {
        internal CoreWebView2FrameCreatedEventArgs(CoreWebView2Frame frame)
        {
            Frame = frame;
        }

        public CoreWebView2Frame Frame { get; private set; }
    }
}
