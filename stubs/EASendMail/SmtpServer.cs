// Stand-in for EASendMail.SmtpServer (SMTP component, not served here): the server to send through.
namespace EASendMail
{
    public class SmtpServer
    {
        public SmtpServer(string server)
        {
            Server = server;
            Port = 25;
            Protocol = ServerProtocol.SMTP;
            ConnectType = SmtpConnectType.ConnectNormal;
        }

        public string Server { get; set; }

        public int Port { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public ServerProtocol Protocol { get; set; }

        public SmtpConnectType ConnectType { get; set; }
    }
}
