using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace QuickBooksConnector
{
    /// <summary>
    /// The provider's DbConnection base (QuickBooksConnection): holds the engine connection (ado), prepares statements,
    /// answers GetSchema, and keeps the result of the last statement.
    /// </summary>
    public abstract class ConnectionBase : DbConnection
    {
        internal readonly AdoConnection ado = new AdoConnection();
        internal Hashtable lastResult = new Hashtable();

        internal abstract string GetDataSourceProductName();

        internal abstract string GetDataSourceProductVersion();

        /// <summary>Connection properties may only change while closed.</summary>
        internal void VerifyNotOpen()
        {
            if (ado.IsOpen())
                throw new InvalidOperationException("The connection string cannot be changed while the connection is open.");
        }

        /// <summary>Called by the derived Open once the engine connection is open; nothing more to do here.</summary>
        public override void Open()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ado.IsOpen())
                Close();
            base.Dispose(disposing);
        }

        /// <summary>Prepares a statement of the command's text (CommandType as int: Text, StoredProcedure or TableDirect).</summary>
        internal AdoStatement PrepareStatement(int commandType, string commandText)
        {
            if (!ado.IsOpen())
                throw ErrorFactory2.FromCode(201);
            string sql = commandText ?? "";
            if (commandType == (int)CommandType.TableDirect)
                sql = "SELECT * FROM " + sql;
            else if (commandType == (int)CommandType.StoredProcedure)
                throw new QbErrorException(500, "Stored procedures are not supported: " + sql);
            return new AdoStatement(this, sql);
        }

        /// <summary>The last statement's outcome (RecordsAffected, and ID of an inserted record).</summary>
        internal Hashtable FetchLastResult()
        {
            return lastResult;
        }

        /// <summary>Opens (if needed) and closes again; throws when QuickBooks can't be reached.</summary>
        internal void RunConnectionTest()
        {
            bool wasOpen = ado.IsOpen();
            if (!wasOpen)
                Open();
            if (!wasOpen)
                Close();
        }

        /// <summary>Provider-wide options in connection-string syntax (e.g. "SupportTransaction=true"); returns the value of the last name.</summary>
        internal string ApplyConfiguration(ConnectionStringParser parser)
        {
            string result = "";
            foreach (ConnectionStringEntry entry in parser.Entries)
            {
                if (entry.Value.Length > 0)
                    ConfigurationStore.Instance.SetConfig(entry.Key, entry.Value);
                result = ConfigurationStore.Instance.GetConfigAsString(entry.Key) ?? "";
            }
            return result;
        }

        /// <summary>
        /// The schema collections: MetaDataCollections, Tables, Columns (restrictions: catalog, schema, table, column),
        /// Procedures and ProcedureParameters (none are offered).
        /// </summary>
        internal DataTable FetchSchema(string collection, string[] restrictions)
        {
            string restrictedTable = restrictions != null && restrictions.Length > 2 ? restrictions[2] : null;
            DataTable table;
            if (string.Equals(collection, SchemaCollections.MetaDataCollections, StringComparison.OrdinalIgnoreCase))
            {
                table = new DataTable(SchemaCollections.MetaDataCollections);
                table.Columns.Add("CollectionName", typeof(string));
                table.Columns.Add("NumberOfRestrictions", typeof(int));
                table.Rows.Add(SchemaCollections.MetaDataCollections, 0);
                table.Rows.Add(SchemaCollections.Tables, 3);
                table.Rows.Add(SchemaCollections.Columns, 4);
                table.Rows.Add(SchemaCollections.Procedures, 3);
                table.Rows.Add(SchemaCollections.ProcedureParameters, 4);
            }
            else if (string.Equals(collection, SchemaCollections.Tables, StringComparison.OrdinalIgnoreCase))
            {
                table = new DataTable(SchemaCollections.Tables);
                table.Columns.Add("TableCatalog", typeof(string));
                table.Columns.Add("TableSchema", typeof(string));
                table.Columns.Add("TableName", typeof(string));
                table.Columns.Add("TableType", typeof(string));
                foreach (QbTable t in QbTable.All)
                    if (restrictedTable == null || string.Equals(restrictedTable, t.Name, StringComparison.OrdinalIgnoreCase))
                        table.Rows.Add("CData", "QuickBooks", t.Name, "TABLE");
            }
            else if (string.Equals(collection, SchemaCollections.Columns, StringComparison.OrdinalIgnoreCase))
            {
                table = new DataTable(SchemaCollections.Columns);
                table.Columns.Add("TableCatalog", typeof(string));
                table.Columns.Add("TableSchema", typeof(string));
                table.Columns.Add("TableName", typeof(string));
                table.Columns.Add("ColumnName", typeof(string));
                table.Columns.Add("DataType", typeof(Type));
                table.Columns.Add("OrdinalPosition", typeof(int));
                string restrictedColumn = restrictions != null && restrictions.Length > 3 ? restrictions[3] : null;
                foreach (QbTable t in QbTable.All)
                {
                    if (restrictedTable != null && !string.Equals(restrictedTable, t.Name, StringComparison.OrdinalIgnoreCase))
                        continue;
                    // The columns are those QuickBooks returns for the table's records.
                    DataTable sample = new AdoStatement(this, "SELECT * FROM " + t.Name).ExecuteReader(null).Table;
                    int position = 1;
                    foreach (DataColumn c in sample.Columns)
                        if (restrictedColumn == null || string.Equals(restrictedColumn, c.ColumnName, StringComparison.OrdinalIgnoreCase))
                            table.Rows.Add("CData", "QuickBooks", t.Name, c.ColumnName, c.DataType, position++);
                }
            }
            else if (string.Equals(collection, SchemaCollections.Procedures, StringComparison.OrdinalIgnoreCase))
            {
                table = new DataTable(SchemaCollections.Procedures);
                table.Columns.Add("ProcedureName", typeof(string));
            }
            else if (string.Equals(collection, SchemaCollections.ProcedureParameters, StringComparison.OrdinalIgnoreCase))
            {
                table = new DataTable(SchemaCollections.ProcedureParameters);
                table.Columns.Add("ProcedureName", typeof(string));
                table.Columns.Add("ParameterName", typeof(string));
                table.Columns.Add("DataType", typeof(Type));
                table.Columns.Add("Mode", typeof(string));
            }
            else
                throw new ArgumentException("The schema collection " + collection + " is not known.");
            return table;
        }
    }
}
