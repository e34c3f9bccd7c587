namespace TelvoLio.Core.UI
{
    /// <summary>The database log the report commands trace their entry to.</summary>
    public static class TelvoLioDB
    {
        public static readonly MethodEntryLogger _logger = new MethodEntryLogger("TelvoLioDB");
    }
}
