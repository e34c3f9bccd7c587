using System.Collections.Generic;

namespace QuickBooksConnector
{
    /// <summary>
    /// One SQL statement as StatementParser reads it: SELECT [columns|*] FROM table [WHERE c op v AND ...] [ORDER BY c [ASC|DESC]],
    /// INSERT INTO table (columns) VALUES (values)[, (values) ...], UPDATE table SET c = v, ... WHERE ..., DELETE FROM table WHERE ...
    /// A value is a literal or a parameter (@name, or ? by position); op is =, &lt;&gt;, LIKE.
    /// </summary>
    internal sealed class ParsedStatement
    {
        public enum StatementKind { Select, Insert, Update, Delete }

        /// <summary>A literal value or a parameter reference.</summary>
        public sealed class Value
        {
            public object Literal;
            public string Parameter;
        }

        public sealed class Condition
        {
            public string Column;
            public string Operator;
            public Value Value;
        }

        public StatementKind Kind;
        public string Table;
        public string Alias;
        public readonly List<string> Columns = new List<string>();
        public readonly List<Value> Values = new List<Value>();
        /// <summary>Each row of an INSERT's values (Values is the first).</summary>
        public readonly List<List<Value>> Rows = new List<List<Value>>();
        public readonly List<KeyValuePair<string, Value>> Sets = new List<KeyValuePair<string, Value>>();
        public readonly List<Condition> Conditions = new List<Condition>();
        public string OrderBy;

        /// <summary>The name of the result table: the alias, else the table name.</summary>
        public string GetAlias()
        {
            return string.IsNullOrEmpty(Alias) ? Table : Alias;
        }
    }
}
