namespace QuickBooksConnector
{
    /// <summary>The time tracking component the time tracking operations use: the connector's TimeTracking record.</summary>
    internal sealed class RequestBuilder : ObjectComponent<TimeTracking>
    {
        public RequestBuilder() : base(new TimeTracking(null, new object()))
        {
        }

        public string ww(string setting) { return Config(setting); }
        public void E(string connection) { SetConnection(connection); }
        public void m(string version) { SetQbxmlVersion(version); }
    }
}
