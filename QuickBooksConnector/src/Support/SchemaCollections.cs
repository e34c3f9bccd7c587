namespace QuickBooksConnector
{
    /// <summary>Names of the schema collections QuickBooksConnection.GetSchema answers.</summary>
    internal static class SchemaCollections
    {
        public const string MetaDataCollections = "MetaDataCollections";
        public const string Tables = "Tables";
        public const string Columns = "Columns";
        public const string Procedures = "Procedures";
        public const string ProcedureParameters = "ProcedureParameters";
    }
}
