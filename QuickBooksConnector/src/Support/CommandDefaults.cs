namespace QuickBooksConnector
{
    /// <summary>Defaults of the command layer.</summary>
    internal static class CommandDefaults
    {
        /// <summary>The result's table name when the statement names none.</summary>
        public const string DefaultAlias = "Table";
    }
}
