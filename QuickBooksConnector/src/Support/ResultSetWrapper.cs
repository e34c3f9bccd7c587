using System.Data;

namespace QuickBooksConnector
{
    /// <summary>What a statement produced: its rows (a table; empty for INSERT/UPDATE/DELETE without rows) and the rows affected (-1 for SELECT).</summary>
    internal sealed class ResultSetWrapper
    {
        public readonly DataTable Table;
        public readonly int RecordsAffected;

        public ResultSetWrapper(DataTable table, int recordsAffected)
        {
            Table = table;
            RecordsAffected = recordsAffected;
        }
    }
}
