namespace CData.Sql
{
    /// <summary>
    /// Names of the provider-wide options kept in ConfigurationStore (set through QuickBooksConnection.Config("Name=Value")).
    /// </summary>
    internal static class DbOptions
    {
        public const string SupportTransaction = "SupportTransaction";
        public const string PreferredDateFormats = "PreferredDateFormats";
        public const string UndocumentedProperties = "UndocumentedProperties";
        public const string IdentifierOpenQuote = "IdentifierOpenQuote";
        public const string IdentifierCloseQuote = "IdentifierCloseQuote";
    }
}
