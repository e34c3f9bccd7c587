namespace QuickBooksConnector
{
    /// <summary>Firewall (Hd()) or proxy (h()) settings of an HttpRequest: host, user, password, port, type/SSL, authorization.</summary>
    internal sealed class HttpSettings
    {
        public string Host = "";
        public string User = "";
        public string Password = "";
        public string Authorization = "";
        public int Port;
        public int Type;

        public void n(string value) { Host = value ?? ""; }
        public void W(string value) { Host = value ?? ""; }
        public void r(string value) { Password = value ?? ""; }
        public void E(string value) { Password = value ?? ""; }
        public void P(int value) { Port = value; }
        public void r(int value) { Port = value; }
        public void b(int value) { Type = value; }
        public void d(int value) { Type = value; }
        public void c(string value) { User = value ?? ""; }
        public void g(string value) { User = value ?? ""; }
        public void y(string value) { Authorization = value ?? ""; }
    }
}
