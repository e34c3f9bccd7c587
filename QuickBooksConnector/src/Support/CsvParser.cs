using System.Text;

namespace QuickBooksConnector
{
    /// <summary>
    /// Reads delimited text into rows of values: fields split at the field separator, rows at the row separator, a field in
    /// double quotes may hold either (a doubled quote is one quote). With trim, values are trimmed.
    /// </summary>
    internal sealed class CsvParser
    {
        private readonly string text;
        private readonly string fieldSeparator;
        private readonly string rowSeparator;
        private readonly bool trim;

        public CsvParser(string text, string fieldSeparator, string rowSeparator, bool trim)
        {
            this.text = text ?? "";
            this.fieldSeparator = fieldSeparator;
            this.rowSeparator = rowSeparator;
            this.trim = trim;
        }

        /// <summary>The rows, each a list of its values (text).</summary>
        public ColumnNameList J()
        {
            ColumnNameList rows = new ColumnNameList();
            ColumnNameList row = new ColumnNameList();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int i = 0;
            while (i < text.Length)
            {
                if (quoted)
                {
                    if (text[i] == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i += 2; }
                    else if (text[i] == '"') { quoted = false; i++; }
                    else field.Append(text[i++]);
                }
                else if (text[i] == '"' && field.ToString().Trim().Length == 0) { field.Length = 0; quoted = true; i++; }
                else if (string.CompareOrdinal(text, i, fieldSeparator, 0, fieldSeparator.Length) == 0)
                {
                    row.Add(Value(field));
                    i += fieldSeparator.Length;
                }
                else if (string.CompareOrdinal(text, i, rowSeparator, 0, rowSeparator.Length) == 0)
                {
                    row.Add(Value(field));
                    rows.Add(row);
                    row = new ColumnNameList();
                    i += rowSeparator.Length;
                }
                else
                    field.Append(text[i++]);
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(Value(field));
                rows.Add(row);
            }
            return rows;
        }

        private string Value(StringBuilder field)
        {
            string value = field.ToString();
            field.Length = 0;
            return trim ? value.Trim() : value;
        }
    }
}
