namespace QuickBooksConnector
{
    /// <summary>
    /// A command parameter as the statement sees it: name without '@', DbType as int, direction (0 in, 1 out, 2 in/out), value.
    /// </summary>
    internal sealed class QueryParameter
    {
        public readonly string Name;
        public readonly int DbType;
        public readonly int Direction;
        public readonly object Value;
        private string[] preferredDateFormats = new string[0];

        public QueryParameter(string name, int dbType, int direction, object value)
        {
            Name = name;
            DbType = dbType;
            Direction = direction;
            Value = value;
        }

        public void SetPreferredDateFormats(string[] formats)
        {
            preferredDateFormats = formats ?? new string[0];
        }

        public string[] GetPreferredDateFormats()
        {
            return preferredDateFormats;
        }
    }
}
