using System.Net;

namespace TelvoLio.Core.UI
{
    /// <summary>The web client the update check downloads the version and hash files with (written from its callers).</summary>
    public static class SystemInfo
    {
        public static BasicAuthenticationWebClient CreateBasicAuthenticationWebClient()
        {
            return new BasicAuthenticationWebClient();
        }
    }

    /// <summary>A web client for the update server (whose basic-authentication credentials are not shipped, so it asks without them).</summary>
    public class BasicAuthenticationWebClient : WebClient
    {
        /// <summary>The text at an address.</summary>
        public string Download(string address)
        {
            return DownloadString(address);
        }
    }
}
