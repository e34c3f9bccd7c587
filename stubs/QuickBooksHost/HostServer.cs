// Stand-in for QuickBooks' Remote Connector (the host behind QuickBooksConnector): the HTTP side the provider posts to.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace QuickBooksHost
{
    /// <summary>
    /// Answers "POST /" requests as the Remote Connector does: Basic authorization against the
    /// settings' user and password, the X-AcctSync* headers, the request integrity code
    /// (X-AcctSyncMIC), and the interaction type: 0 a qbXML request, 1 the open company file,
    /// 101/102/105 open, close and authorize a session, 103 the request processor version,
    /// 104 the qbXML version list, 106 whether the named company file is another than the open one.
    /// Answers 200 with the text and CR LF, or 517 "Server Error: ..." with "Error: ..." as body.
    /// </summary>
    public sealed class HostServer : IDisposable
    {
        private readonly HostSettings settings;
        private readonly QbxmlProcessor processor;
        private readonly HttpListener listener = new HttpListener();
        private Thread thread;

        public HostServer(HostSettings settings, QbxmlProcessor processor)
        {
            this.settings = settings;
            this.processor = processor;
            listener.Prefixes.Add("http://" + settings.Host + ":" + settings.Port + "/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "QuickBooksHost" };
            thread.Start();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            try
            {
                if (request.HttpMethod != "POST")
                {
                    Send(response, 404, "Not Found", "");
                    return;
                }
                if (!Authorized(request.Headers["Authorization"]))
                {
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"QuickBooks Remote Connector\"");
                    Send(response, 401, "Authorization Required", "");
                    Console.WriteLine("refused: authorization required");
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                string mic = request.Headers["X-AcctSyncMIC"];
                if (mic != null && mic.Trim() != Crc32.Compute(body).ToString())
                {
                    Send(response, 400, "Bad Request", "");
                    Console.WriteLine("refused: integrity check failed");
                    return;
                }
                int interaction;
                if (!int.TryParse(request.Headers["X-AcctSyncInteractionType"], out interaction))
                    interaction = 0;
                string result = Interact(interaction, body, request.Headers["X-AcctSyncCompanyFile"]);
                response.AddHeader("X-AcctSyncConnectorVersion", "2.0");
                response.ContentType = "text/plain";
                Send(response, 200, "OK", result + "\r\n");
                Console.WriteLine("completed: interaction " + interaction);
            }
            catch (Exception e)
            {
                string message = "Error: " + e.Message;
                response.AddHeader("X-AcctSyncConnectorVersion", "2.0");
                Send(response, 517, "Server " + message.Replace('\r', ' ').Replace('\n', ' '), message + "\r\n");
                Console.WriteLine("failed: " + e.Message);
            }
        }

        private string Interact(int interaction, string body, string companyFile)
        {
            switch (interaction)
            {
                case 0:
                    return processor.Process(body);
                case 1:
                    return settings.CompanyFile;
                case 101:
                case 102:
                case 105:
                    return "";
                case 103:
                    return "13.0";
                case 104:
                    return "1.0,1.1,2.0,2.1,3.0,4.0,4.1,5.0,6.0,7.0,8.0,9.0,10.0,11.0,12.0,13.0";
                case 106:
                    return string.IsNullOrEmpty(companyFile) || string.Equals(companyFile.Replace('/', '\\'), settings.CompanyFile, StringComparison.OrdinalIgnoreCase) ? "0" : "1";
                default:
                    throw new InvalidOperationException("Unknown interaction type " + interaction + ".");
            }
        }

        private bool Authorized(string header)
        {
            if (string.IsNullOrEmpty(settings.User))
                return true;
            if (header == null || !header.Trim().StartsWith("Basic ", StringComparison.Ordinal))
                return false;
            string decoded;
            try { decoded = Encoding.UTF8.GetString(Convert.FromBase64String(header.Trim().Substring(6).Trim())); }
            catch (FormatException) { return false; }
            int colon = decoded.IndexOf(':');
            if (colon < 0) return false;
            return string.Equals(decoded.Substring(0, colon), settings.User, StringComparison.OrdinalIgnoreCase)
                && decoded.Substring(colon + 1) == settings.Password;
        }

        private static void Send(HttpListenerResponse response, int status, string description, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.StatusDescription = description;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
