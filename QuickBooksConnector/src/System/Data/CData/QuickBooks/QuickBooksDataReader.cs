using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using QuickBooksConnector;

namespace System.Data.CData.QuickBooks
{
    /// <summary>
    /// Reads a statement's result (QuickBooksCommand.ExecuteReader): the rows of its table, named by the statement's alias.
    /// ReadNextResult fetches the result and tells the result-fetched handlers; Close calls the close handler.
    /// </summary>
    public class QuickBooksDataReader : DbDataReader
    {
        private readonly ResultSetWrapper result;
        private readonly string alias;
        private DataTableReader rows;
        private EventHandler resultFetched;
        private EventHandler closeHandler;
        private bool closed;

        internal QuickBooksDataReader(ResultSetWrapper result, string alias)
        {
            this.result = result;
            this.alias = alias;
        }

        internal void AddResultFetchedHandler(EventHandler handler)
        {
            resultFetched += handler;
        }

        internal void SetCloseHandler(EventHandler handler)
        {
            closeHandler = handler;
        }

        /// <summary>Makes the statement's rows current; the only result there is.</summary>
        internal void ReadNextResult()
        {
            if (result.Table.TableName.Length == 0)
                result.Table.TableName = alias;
            rows = result.Table.CreateDataReader();
            if (resultFetched != null)
                resultFetched(this, EventArgs.Empty);
        }

        private DataTableReader Rows
        {
            get
            {
                if (closed)
                    throw new InvalidOperationException("The reader is closed.");
                if (rows == null)
                    ReadNextResult();
                return rows;
            }
        }

        public override int RecordsAffected
        {
            get { return result.RecordsAffected; }
        }

        public override bool IsClosed
        {
            get { return closed; }
        }

        public override void Close()
        {
            if (closed)
                return;
            closed = true;
            if (rows != null)
                rows.Close();
            if (closeHandler != null)
                closeHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// The columns of the result; the ID column is its key (the one QuickBooks hands out), so a
        /// QuickBooksCommandBuilder can build the UPDATE and DELETE of a row.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = Rows.GetSchemaTable();
            bool keyed = false;
            foreach (DataRow column in schema.Rows)
                keyed |= column["IsKey"] is bool && (bool)column["IsKey"];
            if (!keyed)
                foreach (DataRow column in schema.Rows)
                    if (string.Equals(column["ColumnName"] as string, "ID", StringComparison.OrdinalIgnoreCase))
                    {
                        column["IsKey"] = true;
                        column["IsUnique"] = true;
                        column["AllowDBNull"] = false;
                    }
            return schema;
        }

        public override bool NextResult()
        {
            return false;
        }

        public override bool Read()
        {
            return Rows.Read();
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return result.Table.Columns.Count; }
        }

        public override bool HasRows
        {
            get { return result.Table.Rows.Count > 0; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override bool GetBoolean(int ordinal) { return Rows.GetBoolean(ordinal); }

        public override byte GetByte(int ordinal) { return Rows.GetByte(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return Rows.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override char GetChar(int ordinal) { return Rows.GetChar(ordinal); }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return Rows.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override string GetDataTypeName(int ordinal) { return Rows.GetDataTypeName(ordinal); }

        public override DateTime GetDateTime(int ordinal) { return Rows.GetDateTime(ordinal); }

        public override decimal GetDecimal(int ordinal) { return Rows.GetDecimal(ordinal); }

        public override double GetDouble(int ordinal) { return Rows.GetDouble(ordinal); }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override Type GetFieldType(int ordinal) { return result.Table.Columns[ordinal].DataType; }

        public override float GetFloat(int ordinal) { return Rows.GetFloat(ordinal); }

        public override Guid GetGuid(int ordinal) { return Rows.GetGuid(ordinal); }

        public override short GetInt16(int ordinal) { return Rows.GetInt16(ordinal); }

        public override int GetInt32(int ordinal) { return Rows.GetInt32(ordinal); }

        public override long GetInt64(int ordinal) { return Rows.GetInt64(ordinal); }

        public override string GetName(int ordinal) { return result.Table.Columns[ordinal].ColumnName; }

        public override int GetOrdinal(string name)
        {
            int i = result.Table.Columns.IndexOf(name);
            if (i < 0)
                throw new IndexOutOfRangeException("No column named " + name + ".");
            return i;
        }

        public override string GetString(int ordinal) { return Rows.GetString(ordinal); }

        public override object GetValue(int ordinal) { return Rows.GetValue(ordinal); }

        public override int GetValues(object[] values) { return Rows.GetValues(values); }

        public override bool IsDBNull(int ordinal) { return Rows.IsDBNull(ordinal); }
    }
}
