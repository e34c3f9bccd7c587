using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace QuickBooksConnector
{
    /// <summary>Reads the SQL forms the provider executes into a ParsedStatement (see there); anything else throws.</summary>
    internal sealed class StatementParser
    {
        private readonly List<string> tokens = new List<string>();
        private int pos;
        private int positional;

        private StatementParser(string sql)
        {
            Tokenize(sql);
        }

        public static ParsedStatement Parse(string sql)
        {
            return new StatementParser(sql).ParseStatement();
        }

        private ParsedStatement ParseStatement()
        {
            ParsedStatement s = new ParsedStatement();
            if (Accept("SELECT"))
            {
                s.Kind = ParsedStatement.StatementKind.Select;
                if (!Accept("*"))
                {
                    do
                        s.Columns.Add(Identifier());
                    while (Accept(","));
                }
                Expect("FROM");
                s.Table = Identifier();
                if (Peek() != null && !IsKeyword(Peek()))
                {
                    Accept("AS");
                    s.Alias = Identifier();
                }
                ParseWhere(s);
                if (Accept("ORDER"))
                {
                    Expect("BY");
                    s.OrderBy = Identifier();
                    if (Accept("DESC"))
                        s.OrderBy += " DESC";
                    else
                        Accept("ASC");
                }
            }
            else if (Accept("INSERT"))
            {
                s.Kind = ParsedStatement.StatementKind.Insert;
                Expect("INTO");
                s.Table = Identifier();
                Expect("(");
                do
                    s.Columns.Add(Identifier());
                while (Accept(","));
                Expect(")");
                Expect("VALUES");
                // Several rows of values (a transaction's lines) may follow, each in its own parentheses.
                do
                {
                    List<ParsedStatement.Value> row = new List<ParsedStatement.Value>();
                    Expect("(");
                    do
                        row.Add(ParseValue());
                    while (Accept(","));
                    Expect(")");
                    if (s.Columns.Count != row.Count)
                        throw new QbErrorException(500, "The INSERT statement names " + s.Columns.Count + " columns but gives " + row.Count + " values.");
                    s.Rows.Add(row);
                }
                while (Accept(","));
                s.Values.AddRange(s.Rows[0]);
            }
            else if (Accept("UPDATE"))
            {
                s.Kind = ParsedStatement.StatementKind.Update;
                s.Table = Identifier();
                Expect("SET");
                do
                {
                    string column = Identifier();
                    Expect("=");
                    s.Sets.Add(new KeyValuePair<string, ParsedStatement.Value>(column, ParseValue()));
                }
                while (Accept(","));
                ParseWhere(s);
            }
            else if (Accept("DELETE"))
            {
                s.Kind = ParsedStatement.StatementKind.Delete;
                Expect("FROM");
                s.Table = Identifier();
                ParseWhere(s);
            }
            else
                throw new QbErrorException(500, "Unsupported statement: " + string.Join(" ", tokens.ToArray()));
            Accept(";");
            if (Peek() != null)
                throw new QbErrorException(500, "Unexpected text at '" + Peek() + "'.");
            return s;
        }

        private void ParseWhere(ParsedStatement s)
        {
            if (!Accept("WHERE"))
                return;
            // Conditions joined by AND may stand in parentheses (as a QuickBooksCommandBuilder writes them).
            int open = 0;
            do
            {
                while (Accept("("))
                    open++;
                ParsedStatement.Condition c = new ParsedStatement.Condition();
                c.Column = Identifier();
                if (Accept("LIKE"))
                    c.Operator = "LIKE";
                else if (Accept("="))
                    c.Operator = "=";
                else if (Accept("<>") || Accept("!="))
                    c.Operator = "<>";
                else
                    throw new QbErrorException(500, "Unsupported condition at '" + Peek() + "'.");
                c.Value = ParseValue();
                s.Conditions.Add(c);
                while (open > 0 && Accept(")"))
                    open--;
            }
            while (Accept("AND"));
            if (open > 0)
                Expect(")");
        }

        private ParsedStatement.Value ParseValue()
        {
            string t = Next();
            ParsedStatement.Value v = new ParsedStatement.Value();
            if (t.StartsWith("'"))
                v.Literal = t.Substring(1, t.Length - 2).Replace("''", "'");
            else if (t.StartsWith("@") || t.StartsWith(":"))
                v.Parameter = t.Substring(1);
            else if (t == "?")
                v.Parameter = "?" + (positional++);
            else if (string.Equals(t, "NULL", StringComparison.OrdinalIgnoreCase))
                v.Literal = null;
            else if (t == "-" && Peek() != null && char.IsDigit(Peek()[0]))
                v.Literal = decimal.Parse("-" + Next(), CultureInfo.InvariantCulture);
            else if (char.IsDigit(t[0]))
                v.Literal = decimal.Parse(t, CultureInfo.InvariantCulture);
            else if (string.Equals(t, "TRUE", StringComparison.OrdinalIgnoreCase) || string.Equals(t, "FALSE", StringComparison.OrdinalIgnoreCase))
                v.Literal = string.Equals(t, "TRUE", StringComparison.OrdinalIgnoreCase);
            else
                throw new QbErrorException(500, "Unsupported value '" + t + "'.");
            return v;
        }

        private string Identifier()
        {
            string t = Next();
            if (t.StartsWith("[") || t.StartsWith("\""))
                return t.Substring(1, t.Length - 2);
            if (!(char.IsLetter(t[0]) || t[0] == '_'))
                throw new QbErrorException(500, "A name was expected at '" + t + "'.");
            return t;
        }

        private static bool IsKeyword(string t)
        {
            switch (t.ToUpperInvariant())
            {
                case "WHERE": case "ORDER": case ";": return true;
                default: return false;
            }
        }

        private string Peek()
        {
            return pos < tokens.Count ? tokens[pos] : null;
        }

        private string Next()
        {
            if (pos >= tokens.Count)
                throw new QbErrorException(500, "The statement ends too early.");
            return tokens[pos++];
        }

        private bool Accept(string word)
        {
            if (pos < tokens.Count && string.Equals(tokens[pos], word, StringComparison.OrdinalIgnoreCase))
            {
                pos++;
                return true;
            }
            return false;
        }

        private void Expect(string word)
        {
            if (!Accept(word))
                throw new QbErrorException(500, "'" + word + "' was expected at '" + (Peek() ?? "end") + "'.");
        }

        private void Tokenize(string sql)
        {
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '\'')
                {
                    StringBuilder b = new StringBuilder("'");
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'')
                        {
                            b.Append("''");
                            i += 2;
                        }
                        else if (sql[i] == '\'')
                            break;
                        else
                            b.Append(sql[i++]);
                    }
                    if (i >= sql.Length)
                        throw new QbErrorException(500, "A quoted value is not closed.");
                    i++;
                    tokens.Add(b.Append('\'').ToString());
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    int end = sql.IndexOf(close, i + 1);
                    if (end < 0)
                        throw new QbErrorException(500, "A quoted name is not closed.");
                    tokens.Add(sql.Substring(i, end - i + 1));
                    i = end + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == ':' || c == '.')
                {
                    int start = i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '.'))
                        i++;
                    tokens.Add(sql.Substring(start, i - start));
                }
                else if ((c == '<' || c == '!') && i + 1 < sql.Length && (sql[i + 1] == '>' || sql[i + 1] == '='))
                {
                    tokens.Add(sql.Substring(i, 2));
                    i += 2;
                }
                else
                {
                    tokens.Add(c.ToString());
                    i++;
                }
            }
        }
    }
}
