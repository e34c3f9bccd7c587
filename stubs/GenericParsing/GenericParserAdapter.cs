// Stand-in for GenericParsing.GenericParserAdapter (delimited-text reader, not served here): reads a file or a
// TextReader column by column, honouring the delimiter, text qualifier (doubled to escape), header row and skipped
// rows, and returns the rows as a DataTable of strings.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace GenericParsing
{
    public class GenericParserAdapter : IDisposable
    {
        private TextReader reader;
        private bool ownsReader;

        public GenericParserAdapter()
        {
            ColumnDelimiter = ',';
            TextQualifier = '"';
            MaxBufferSize = 4096;
            SkipEmptyRows = true;
        }

        /// <summary>Reads the file of that name.</summary>
        public GenericParserAdapter(string fileName) : this()
        {
            SetDataSource(fileName);
        }

        public GenericParserAdapter(string fileName, Encoding encoding) : this()
        {
            SetDataSource(fileName, encoding);
        }

        public GenericParserAdapter(TextReader textReader) : this()
        {
            SetDataSource(textReader);
        }

        public char? ColumnDelimiter { get; set; }

        public char? TextQualifier { get; set; }

        public bool FirstRowHasHeader { get; set; }

        public int SkipStartingDataRows { get; set; }

        public bool SkipEmptyRows { get; set; }

        public bool TrimResults { get; set; }

        /// <summary>Largest field, in characters, that may be read; a longer one is an error.</summary>
        public int MaxBufferSize { get; set; }

        public int MaxRows { get; set; }

        public void SetDataSource(string fileName)
        {
            SetDataSource(fileName, Encoding.UTF8);
        }

        public void SetDataSource(string fileName, Encoding encoding)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            if (!File.Exists(fileName))
                throw new ArgumentException("The file " + fileName + " does not exist.", nameof(fileName));
            Close();
            reader = new StreamReader(fileName, encoding, true);
            ownsReader = true;
        }

        public void SetDataSource(TextReader textReader)
        {
            Close();
            reader = textReader ?? throw new ArgumentNullException(nameof(textReader));
            ownsReader = false;
        }

        public DataTable GetDataTable()
        {
            if (reader == null)
                throw new InvalidOperationException("No data source is set.");
            DataTable table = new DataTable();
            List<string> row;
            bool headerDone = !FirstRowHasHeader;
            int skipped = 0;
            while ((row = ReadRow()) != null)
            {
                if (SkipEmptyRows && row.Count == 1 && row[0].Length == 0)
                    continue;
                if (!headerDone)
                {
                    foreach (string name in row)
                        table.Columns.Add(UniqueName(table, name.Length == 0 ? "Column" + (table.Columns.Count + 1) : name));
                    headerDone = true;
                    continue;
                }
                if (skipped < SkipStartingDataRows)
                {
                    skipped++;
                    continue;
                }
                while (table.Columns.Count < row.Count)
                    table.Columns.Add(UniqueName(table, "Column" + (table.Columns.Count + 1)));
                DataRow dataRow = table.NewRow();
                for (int i = 0; i < row.Count; i++)
                    dataRow[i] = row[i];
                table.Rows.Add(dataRow);
                if (MaxRows > 0 && table.Rows.Count >= MaxRows)
                    break;
            }
            return table;
        }

        public void Close()
        {
            if (reader != null && ownsReader)
                reader.Dispose();
            reader = null;
        }

        public void Dispose()
        {
            Close();
        }

        private static string UniqueName(DataTable table, string name)
        {
            string unique = name;
            for (int n = 2; table.Columns.Contains(unique); n++)
                unique = name + n;
            return unique;
        }

        /// <summary>One record, or null at the end; a qualified field may hold delimiters and line breaks.</summary>
        private List<string> ReadRow()
        {
            int c = reader.Read();
            if (c < 0)
                return null;
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool wasQuoted = false;
            while (true)
            {
                if (c < 0)
                {
                    fields.Add(Finish(field, wasQuoted));
                    return fields;
                }
                char ch = (char)c;
                if (quoted)
                {
                    if (TextQualifier.HasValue && ch == TextQualifier.Value)
                    {
                        if (reader.Peek() == TextQualifier.Value)
                        {
                            reader.Read();
                            Append(field, ch);
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        Append(field, ch);
                    }
                }
                else if (TextQualifier.HasValue && ch == TextQualifier.Value && field.Length == 0 && !wasQuoted)
                {
                    quoted = true;
                    wasQuoted = true;
                }
                else if (ColumnDelimiter.HasValue && ch == ColumnDelimiter.Value)
                {
                    fields.Add(Finish(field, wasQuoted));
                    field.Clear();
                    wasQuoted = false;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n')
                        reader.Read();
                    fields.Add(Finish(field, wasQuoted));
                    return fields;
                }
                else
                {
                    Append(field, ch);
                }
                c = reader.Read();
            }
        }

        private void Append(StringBuilder field, char ch)
        {
            if (MaxBufferSize > 0 && field.Length >= MaxBufferSize)
                throw new ParsingException("A field is longer than MaxBufferSize (" + MaxBufferSize + ").");
            field.Append(ch);
        }

        private string Finish(StringBuilder field, bool wasQuoted)
        {
            string value = field.ToString();
            return TrimResults && !wasQuoted ? value.Trim() : value;
        }
    }
}
