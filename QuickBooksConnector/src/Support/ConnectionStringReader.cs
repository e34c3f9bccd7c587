using System.Text;

namespace QuickBooksConnector
{
    /// <summary>
    /// Reads "Key=Value" pairs from a connection string, one per ReadNext. Pairs are separated by ';'; a value may be
    /// quoted with " or ' (a doubled quote inside stands for one), and after a quoted value a space also ends the pair.
    /// </summary>
    internal sealed class ConnectionStringReader
    {
        private readonly string text;
        private int pos;

        public ConnectionStringReader(string text)
        {
            this.text = text ?? "";
        }

        /// <summary>The next pair, or null at the end.</summary>
        public ConnectionStringEntry ReadNext()
        {
            while (pos < text.Length && (text[pos] == ';' || char.IsWhiteSpace(text[pos])))
                pos++;
            if (pos >= text.Length)
                return null;
            int eq = text.IndexOf('=', pos);
            if (eq < 0)
            {
                string rest = text.Substring(pos).Trim();
                pos = text.Length;
                return new ConnectionStringEntry(rest, "");
            }
            string key = text.Substring(pos, eq - pos).Trim();
            pos = eq + 1;
            while (pos < text.Length && text[pos] == ' ')
                pos++;
            StringBuilder value = new StringBuilder();
            if (pos < text.Length && (text[pos] == '"' || text[pos] == '\''))
            {
                char quote = text[pos++];
                while (pos < text.Length)
                {
                    if (text[pos] == quote)
                    {
                        if (pos + 1 < text.Length && text[pos + 1] == quote)
                        {
                            value.Append(quote);
                            pos += 2;
                            continue;
                        }
                        pos++;
                        break;
                    }
                    value.Append(text[pos++]);
                }
                return new ConnectionStringEntry(key, value.ToString());
            }
            int end = text.IndexOf(';', pos);
            if (end < 0)
                end = text.Length;
            string plain = text.Substring(pos, end - pos).Trim();
            pos = end;
            return new ConnectionStringEntry(key, plain);
        }
    }
}
