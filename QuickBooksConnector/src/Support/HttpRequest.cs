using System;
using System.IO;
using System.Net;
using System.Text;

namespace QuickBooksConnector
{
    /// <summary>
    /// One HTTP exchange of the provider (posts to the Remote Connector or QuickBooks Online, the
    /// online sign-on): user and password (Basic), timeout, user agent, extra header lines, the
    /// post data, a proxy; Nv posts, tz gets, Ke returns the response body. A status other than
    /// 2xx raises QbException with the status code and text ("517 Server Error: ...").
    /// </summary>
    internal class HttpRequest
    {
        protected readonly object owner;
        private readonly HttpSettings firewall = new HttpSettings();
        private readonly HttpSettings proxy = new HttpSettings();
        private string user = "";
        private string password = "";
        private int timeout = 60;
        private string userAgent = "";
        private string headers = "";
        private string contentType = "";
        private byte[] postData = new byte[0];
        private long maxResponse;
        private byte[] response = new byte[0];
        private string localHost = "";
        private int localPort;

        public HttpRequest(object owner, object syncRoot)
        {
            this.owner = owner;
        }

        public void hl(string value) { user = value ?? ""; }
        public void hg(string value) { password = value ?? ""; }
        public void Ro(int seconds) { timeout = seconds; }
        public void hc(string value) { userAgent = value ?? ""; }
        public void hm(string value) { headers = value ?? ""; }
        public void hi(string value) { contentType = value ?? ""; }
        public void hr(byte[] data) { postData = data ?? new byte[0]; }
        /// <summary>The largest response body kept, in bytes (0: no limit).</summary>
        public void UU(long value) { maxResponse = value; }
        public void tY(string value) { localHost = value ?? ""; }
        public void tt(int value) { localPort = value; }
        /// <summary>The firewall settings.</summary>
        public HttpSettings Hd() { return firewall; }
        /// <summary>The proxy settings.</summary>
        public HttpSettings h() { return proxy; }

        /// <summary>Which server certificates are accepted ("*": any); here the platform's own checks apply to https.</summary>
        public void tL(string value)
        {
        }

        /// <summary>Settings given as Name="Value" (e.g. RecordToFile); none are kept by this request.</summary>
        public string V(string setting)
        {
            return "";
        }

        /// <summary>The body of the last response.</summary>
        public byte[] Ke() { return response; }

        /// <summary>Posts the post data to url.</summary>
        public void Nv(string url) { Send("POST", url); }

        /// <summary>Gets url.</summary>
        public void tz(string url) { Send("GET", url); }

        private void Send(string method, string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Timeout = timeout > 0 ? timeout * 1000 : System.Threading.Timeout.Infinite;
            request.ReadWriteTimeout = request.Timeout;
            request.KeepAlive = false;
            request.ProtocolVersion = HttpVersion.Version10;
            if (userAgent.Length > 0) request.UserAgent = userAgent;
            if (user.Length > 0)
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            foreach (string line in headers.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            if (proxy.Host.Length > 0)
            {
                WebProxy webProxy = new WebProxy(proxy.Host, proxy.Port > 0 ? proxy.Port : 80);
                if (proxy.User.Length > 0) webProxy.Credentials = new NetworkCredential(proxy.User, proxy.Password);
                request.Proxy = webProxy;
            }
            if (method == "POST")
            {
                request.ContentType = contentType.Length > 0 ? contentType : "application/x-www-form-urlencoded";
                request.ContentLength = postData.Length;
                using (Stream body = request.GetRequestStream())
                    body.Write(postData, 0, postData.Length);
            }
            HttpWebResponse webResponse;
            try
            {
                webResponse = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                HttpWebResponse failed = e.Response as HttpWebResponse;
                if (failed == null)
                    throw new QbException(e, 301, e.Message);
                response = ReadBody(failed);
                throw new QbException(((int)failed.StatusCode), ((int)failed.StatusCode) + " " + failed.StatusDescription);
            }
            using (webResponse)
                response = ReadBody(webResponse);
        }

        private byte[] ReadBody(HttpWebResponse webResponse)
        {
            using (Stream stream = webResponse.GetResponseStream())
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                byte[] body = copy.ToArray();
                if (maxResponse > 0 && body.Length > maxResponse)
                    Array.Resize(ref body, (int)maxResponse);
                return body;
            }
        }
    }
}
