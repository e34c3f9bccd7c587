/*
 * Stages rows in a temporary table and then moves them into a target table, and also provides a
 * data-access node and a settings holder. A BatchWriter is built with the target's columns, and
 * WriteBatch prepares the temporary table, merging any leftover one first. Initialize opens a
 * connection and builds the SQL text and a DataAdapter over that table. ProcessRow adds rows to a
 * DataTable, flushing and committing every commitInterval rows, and FinishBatch flushes the
 * remainder. MergeIntoTarget then either replaces the target's contents wholesale or merges by
 * key, and releases the connection. DataAccessNode answers most IDataAccess calls with fixed
 * values and routes queries through the shared ConnectionContext, whose ProcessorOptions supplies
 * page size, timeout and commit interval.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using EvdeFen;
using EvdeFen.Sql;
namespace QuickBooksConnector {
/// <summary>
/// Initialize creates connection, adapter and dataTable, and ReleaseResources tears them down.
/// BuildStatements fills keyOrdinals and keyNames, which AddParameters and MergeIntoTarget read, so
/// Initialize must run before either of them.
/// </summary>
internal class BatchWriter {
    public String TableName;
    // This is the name of the table into which we post the temporary results.
    public String TempTableName;
    /// <summary>
    /// Holds column names in column order, so the name at index j belongs to the parameter named p
    /// plus j.
    /// </summary>
    public ExpressionList<String> columnNames;

    private String updateClause;
    private String valuesClause;
    private String insertSql;
    private String updateSql;
    /// <summary>
    /// Holds the reader that MergeWithoutUpsert has open. AddParameters falls back to reading
    /// column values from it.
    /// </summary>
    private System.Data.IDataReader reader;
    private String parameterPrefix;
    private String connectionString;
    private SqlDialect dialect;
    private BatchLogger logger;
    private EvdeFen.Sql.ColumnInfo[] columns;
    private ConnectionContext context;

    /// <summary>
    /// Shared by ExecuteCommand, MergeWithoutUpsert and the adapter's commands. It is null whenever
    /// no transaction is open, and CommitTransaction and Rollback reset it to null.
    /// </summary>
    public System.Data.Common.DbTransaction transaction = null;

    // This is the DataTable into which this batch update adds the rows. Every time the commit interval is reached, the table is updated.
    // The table is then cleared before starting another transaction.
    private DataTable dataTable;

    /// <summary>
    /// Cleared when WriteBatch finds a leftover temp table to merge, and when a merge fails.
    /// </summary>
    public bool canCommit = true;
    public bool batchSupported = true;
    /// <summary>
    /// False when the constructor gets "*" as the column list. MergeIntoTarget then replaces the
    /// whole target instead of merging by key.
    /// </summary>
    public bool useMerge = true;
    public bool isStarted = false;
    public bool needsCleanup = false;

    /// <summary>
    /// Ordinals of the key columns, set by BuildStatements. An empty array sends MergeIntoTarget
    /// down the replace-all path.
    /// </summary>
    public int[] keyOrdinals = null;
    public String[] keyNames = null;
    private System.Data.Common.DbConnection connection = null;
    /// <summary>
    /// Defaults are replaced in Initialize by the ProcessorOptions values.
    /// </summary>
    private int batchSize = 100;
    private int commandTimeout = 300;
    /// <summary>
    /// Counts the rows added since Initialize. It decides when ProcessRow commits, what FinishBatch
    /// flushes, and whether MergeIntoTarget runs without force.
    /// </summary>
    private long rowCount = 0;
    /// <summary>
    /// Must be positive, because ProcessRow and FinishBatch take rowCount modulo this value.
    /// </summary>
    public int commitInterval = 50000;
    // This is the data adapter that is used to batch update results in the cache.
    private System.Data.Common.DbDataAdapter adapter = null;

    /// <summary>
    /// Only records settings; no connection is opened until WriteBatch calls Initialize. A target
    /// named Invoices gets the staging table Invoices_TEMP.
    /// </summary>
    public BatchWriter(ConnectionContext context, String columnList, EvdeFen.Sql.ColumnInfo[] columns, EvdeFen.Sql.SqlStatement statement) {
        this.context = context;
        bool selectsColumns = ! columnList.Equals("*");
        if (!selectsColumns) {
            useMerge = false;
        }
        this.columns = columns;
        this.TableName = statement.GetTableName();
        this.TempTableName = this.TableName + "_TEMP";
    }

    /// <summary>
    /// If the check on TempTableName returns true, the writer first opens without an adapter, marks
    /// the state and forces a merge of that table into the target. That merge also releases the
    /// connection. Only then is the context asked to set up the table for the statement, and
    /// Initialize(true) reopens with an adapter for the new rows.
    /// </summary>
    public void WriteBatch(EvdeFen.Sql.SqlStatement statement, bool createOption) {
        bool tableMissing = ! context.V(TempTableName);
        if (!tableMissing) {
            Initialize(false);
            canCommit = false;
            needsCleanup = true;
            // Call merge first and then create the table again!
            MergeIntoTarget(true);
        }
        context.Y(TempTableName, statement, columns, createOption);
        Initialize(true);
    }

    /// <summary>
    /// The order is required. The connection must be open before IsUpsertSupported reads
    /// ServerVersion. BuildStatements must run before insertSql uses valuesClause and before
    /// AddParameters uses keyOrdinals. The rowCount value is reset to zero so commit counting
    /// starts fresh.
    /// </summary>
    private void Initialize(bool prepareAdapter) {
        logger = context.awk;
        dialect = context.A().Js();
        connectionString = context.A().J();
        parameterPrefix = context.A().JM();
        batchSize = context.P().PageSize();
        commandTimeout = context.P().CommandTimeout();
        connection = dialect.La(connectionString);
        commitInterval = context.P().CommitInterval();
        connection.Open();
        batchSupported = IsUpsertSupported();
        this.BuildStatements();
        rowCount = 0;
        isStarted = true;
        bool skipAdapter = ! prepareAdapter;
        if (!skipAdapter) {
            insertSql = "INSERT INTO " + dialect.W().QuoteIdentifier(TempTableName) + valuesClause;

            // The adapter comes from the provider factory that matches the dialect, so its
            // commands work against the same provider as the connection.
            adapter = DbProviderFactories.GetFactory(dialect.La()).CreateDataAdapter();
            // The base DbDataAdapter throws NotSupportedException from this setter when the
            // provider cannot batch. The error is logged and the adapter keeps its default batch
            // size.
            try {
                adapter.UpdateBatchSize = batchSize;
            } catch (Exception) {
                logger.M("Batch Processor: Cache server or cache driver does not support batch operations. Using single statements.", 1);
            }

            // A SelectCommand is needed so that FillSchema can read the temp table's column
            // layout.
            adapter.SelectCommand = connection.CreateCommand();
            adapter.SelectCommand.CommandText = "SELECT * FROM " + dialect.W().QuoteIdentifier(TempTableName);
            adapter.SelectCommand.CommandTimeout = commandTimeout;

            adapter.InsertCommand = connection.CreateCommand();
            adapter.InsertCommand.CommandText = insertSql;
            // Inserted rows are not refreshed from command output, so Update only pushes data.
            adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.None;
            adapter.InsertCommand.CommandTimeout = commandTimeout;
            // With setValues false, the parameters carry only SourceColumn mappings, and the
            // adapter fills their values from each DataRow. With forInsert true, key parameters
            // keep their ordinal names to match valuesClause.
            this.AddParameters(null, adapter.InsertCommand, true, null, false);

            // After FillSchema, the DataTable's columns follow the temp table's order, so the
            // positional values from row.ToValues() land in matching columns.
            dataTable = new DataTable();
            adapter.FillSchema(dataTable, SchemaType.Source);
        }
    }

    /// <summary>
    /// Compares the part at index 0 of the server and required versions. On a tie, the server's
    /// part at index 1 must be at least the required one. If the parts come out as 12 and 4 against
    /// 12 and 2, the result is true; 11 and 9 against 12 and 0 gives false. A null requirement, or
    /// any exception such as a version with a single part, gives false.
    /// </summary>
    private bool IsUpsertSupported() {
        try {
            String requiredVersion = dialect.HM();
            if (requiredVersion == null) {
                return false;
            }
            String serverVersion = connection.ServerVersion;
            String[] serverParts = StringHelpers.n(serverVersion, true, ".");
            String[] requiredParts = StringHelpers.n(requiredVersion, true, ".");
            int serverMajor = StringHelpers.mG(serverParts[0]);
            int requiredMajor = StringHelpers.mG(requiredParts[0]);
            return serverMajor > requiredMajor || (serverMajor == requiredMajor && StringHelpers.mG(serverParts[1]) >= StringHelpers.mG(requiredParts[1]));
        } catch (Exception) {
            return false;
        }
    }

    /// <summary>
    /// Requires Initialize(true) and data positioned on a row. The count is raised first, so the
    /// first call opens the transaction. With an interval of 50000, rows 1 to 50000 are flushed and
    /// committed on call 50000. A new transaction opens in that same call only if Next reports
    /// another row. The return value tells the caller whether a current row remains.
    /// </summary>
    public bool ProcessRow(IResultSet data, bool moreRows) {
        bool isFull = false;
        rowCount++;

        if (rowCount == 1) {
            SetTransaction(null);
            logger.M("Batch Processor: Started transaction", 1);
        }

        RowSnapshot row = new RowSnapshot(data, context.P());
        // Load data to DataTable.
        dataTable.Rows.Add(row.ToValues());
        if (rowCount % commitInterval == 0) {
            adapter.Update(dataTable);
            CommitTransaction();
            logger.M("Batch Processor: Ended transaction", 1);
            // Update has already inserted these Added rows. Clearing them keeps memory bounded to
            // one interval and stops the next Update from sending them again.
            dataTable.Rows.Clear();
            isFull = true;
        }

        bool hasNext = data.Next();
        if (hasNext && isFull) {
            SetTransaction(null);
            logger.M("Batch Processor: Started transaction", 1);
        }

        return hasNext;
    }

    /// <summary>
    /// Runs inside the current transaction, if any. Failures are logged with the table name and
    /// then rethrown.
    /// </summary>
    public void DropTable(String tableName) {
        try {
            ExecuteCommand("DROP TABLE " + dialect.W().QuoteIdentifier(tableName));
        } catch (Exception ex) {
            logger.M("Batch Processor: Failed to drop table [" + tableName + "]. Error message: " + ex.Message, 1);
            throw ex;
        }
        logger.M("Batch Processor: Executed query: DROP TABLE [" + tableName + "]", 1);
    }

    /// <summary>
    /// Each field is nulled after disposal, so a later call skips what is already released. Errors
    /// while disposing the table or closing the connection are swallowed so that the remaining
    /// resources still get released.
    /// </summary>
    public void ReleaseResources() {
        CloseReader(reader);
        if (dataTable != null) {
            try {
                dataTable.Dispose();
            } catch (Exception) {
            }
            dataTable = null;
        }
        if (transaction != null) {
            transaction.Dispose();
            transaction = null;
        }
        if (adapter != null) {
            adapter.Dispose();
            adapter = null;
        }
        if (connection != null) {
            try {
                if (connection.State != System.Data.ConnectionState.Closed) {
                    connection.Close();
                }
            } catch (Exception) {
            }
            connection.Dispose();
            connection = null;
        }
    }

    /// <summary>
    /// Unless forced, nothing is copied when no rows were processed. Replace-all deletes every
    /// target row and copies the whole temp table, in one transaction. Otherwise the dialect's
    /// merge statement is used, or MergeWithoutUpsert when batchSupported is false or
    /// StringHelpers.mj matches the statement. On failure, canCommit is cleared, resources are
    /// released without commit, and the exception is rethrown. The connection is always released at
    /// the end, so the writer must be reinitialized before reuse.
    /// </summary>
    public void MergeIntoTarget(bool force) {
        bool replaceAll = !this.useMerge || this.keyOrdinals.Length == 0;

        if (force || rowCount > 0) {
            // We have to wrap both in a transaction.
            transaction = connection.BeginTransaction();
            try {
                if (replaceAll) {
                    String sql = "DELETE FROM " + dialect.W().QuoteIdentifier(TableName) + " WHERE 1=1";
                    logger.M("Batch Processor: Executing query: " + sql, 1);
                    ExecuteCommand(sql);
                    sql = "INSERT INTO " + dialect.W().QuoteIdentifier(TableName) + " SELECT * FROM " + dialect.W().QuoteIdentifier(TempTableName);
                    logger.M("Batch Processor: Executing query: " + sql, 1);
                    ExecuteCommand(sql);
                    this.DropTable(TempTableName);

                } else {
                    logger.M(StringHelpers.at("Batch Processor: Executing merge from [{0}] to [{1}]", new String[] { TempTableName, TableName }), 1);
                    String mergeSql = dialect.C(TableName, columnNames, keyOrdinals);
                    if (StringHelpers.mj(mergeSql) || !batchSupported) {
                        this.MergeWithoutUpsert();
                    } else {
                        logger.M("Batch Processor: Merge query: " + mergeSql, 1);
                        ExecuteCommand(mergeSql);
                    }
                }
            } catch (Exception ex) {
                canCommit = false;
                ReleaseResources();
                throw ex;
            }
            CommitTransaction();
            logger.M(StringHelpers.at("Batch Processor: Executed merge from [{0}] to [{1}]. Transaction ended.", new String[] { TempTableName, TableName }), 1);
        }

        // On the keyed path, the temp table is dropped after the commit. At that point transaction
        // is null, so the drop runs outside any transaction.
        if (!replaceAll) {
            this.DropTable(TempTableName);
        }
        // And close the connection. This is important!
        ReleaseResources();
    }
    /// <summary>
    /// Flushes the rows left after the last full interval. With 120000 rows and an interval of
    /// 50000, ProcessRow committed twice and 20000 rows are flushed here. The connection stays open
    /// and rowCount is kept, so MergeIntoTarget can use both afterwards.
    /// </summary>
    public void FinishBatch() {
        if (rowCount % commitInterval != 0) {
            adapter.Update(dataTable);
            CommitTransaction();
            logger.M("Batch Processor: Ended transaction", 1);
        }
        if (adapter != null) {
            if (adapter.SelectCommand != null) {
                adapter.SelectCommand.Dispose();
            }
            if (adapter.InsertCommand != null) {
                adapter.InsertCommand.Dispose();
            }
            adapter.Dispose();
        }
    }
    /// <summary>
    /// A null reader is ignored, and errors raised while closing are swallowed.
    /// </summary>
    public static void CloseReader(System.Data.IDataReader dataReader) {
        if (dataReader != null) {
            try {
                dataReader.Close();
                dataReader = null;
            } catch (Exception) {
            }
        }
    }

    /// <summary>
    /// Builds one parameter per column, added in column order, except that for update the key
    /// parameters are added after all others. For insert, a key parameter is named
    /// p&lt;ordinal&gt; to match the VALUES clause. For update, it is named p&lt;count+index&gt; to
    /// match the WHERE clause. For example, with 4 columns and a key at ordinal 0, insert uses p0
    /// and update uses p4 for the key. keyValues must hold one value per key when setValues is
    /// true.
    /// </summary>
    public void AddParameters(IResultSet data, DbCommand command, bool forInsert, object[] keyValues, bool setValues) {
        // The array has room for every column plus a second slot range for keys. Only one slot per
        // key is filled, depending on forInsert.
        int count = columnNames.GetCount();
        DbParameter[] parameters = new DbParameter[count + keyOrdinals.Length];

        for (int j = 0; j < keyOrdinals.Length; ++j) {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterPrefix + "p" + ((forInsert) ? keyOrdinals[j] : (count + j));
            if (setValues) {
                parameter.Value = keyValues[j];
            }
            parameter.SourceColumn = keyNames[j];
            // For insert, key parameters are stored at their column's slot. For update, they are
            // stored after all columns, matching the SET list followed by the WHERE clause.
            parameters[(forInsert) ? keyOrdinals[j] : (count + j)] = parameter;
        }

        RowSnapshot row = new RowSnapshot(data, context.P());
        for (int j = 0; j < count; ++j) {
            bool isKey = false;
            for (int l = 0; l < keyOrdinals.Length; ++l) {
                if (j == keyOrdinals[l]) {
                    isKey = true;
                    break;
                }
            }
            if (!isKey) {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = parameterPrefix + "p" + j;
                if (setValues) {
                    parameter.Value = ((row.GetRow(j) != null) ? row.GetRow(j).I : null) ?? reader[j];
                }
                parameter.SourceColumn = columnNames.ItemAt(j);
                // For this dialect type, DateTime parameters are switched to the OleDb Date type.
                // The cast assumes the command produced an OleDbParameter.
                if (parameter.DbType == DbType.DateTime && (this.dialect) is DQ) {
                    (parameter as System.Data.OleDb.OleDbParameter).OleDbType = System.Data.OleDb.OleDbType.Date;
                }
                parameters[j] = parameter;
            }
        }
        // Null slots are skipped. With 4 columns and a key at 0, insert adds p0 to p3, and update
        // adds p1, p2, p3 and then p4. Providers that bind by position therefore see parameters in
        // the order of the SET list and then the WHERE clause.
        for (int j = 0; j < parameters.Length; ++j) {
            if (parameters[j] != null) {
                command.Parameters.Add(parameters[j]);
            }
        }
    }

    public void BuildStatements() {
        columnNames = new ExpressionList<String>();
        XmlBuilder columnList = new XmlBuilder();
        XmlBuilder valueList = new XmlBuilder();
        XmlBuilder setList = new XmlBuilder();
        int count = columns.Length;
        ExpressionList<int> keyIndices = new ExpressionList<int>();
        ExpressionList<String> keyColumns = new ExpressionList<String>();
        for (int i = 0; i < count; ++i) {
            String name = columns[i].GetColumnName();
            columnNames.Add(name);
            if (columnList.l() > 0) columnList.XI(",");
            columnList.XI(dialect.W().QuoteIdentifier(name));
            if (valueList.l() > 0) valueList.XI(",");
            valueList.XI(parameterPrefix + "p" + i);
            if (columns[i].GetIsKey()) {
                keyColumns.Add(name);
                keyIndices.Add(i);
            } else {
                if (setList.l() > 0) setList.XI(",");
                setList.XI(dialect.W().QuoteIdentifier(name)).XI("=").XI(parameterPrefix + "p" + i);
            }
        }
        XmlBuilder whereList = new XmlBuilder();
        keyOrdinals = new int[keyIndices.GetCount()];
        keyNames = new String[keyColumns.GetCount()];
        for (int i = 0; i < keyColumns.GetCount(); ++i) {
            if (whereList.l() > 0) whereList.XI(" AND ");
            whereList.XI(dialect.W().QuoteIdentifier(keyColumns.ItemAt(i))).XI("=").XI(parameterPrefix + "p" + (count + i));
            keyOrdinals[i] = keyIndices.ItemAt(i);
            keyNames[i] = keyColumns.ItemAt(i);
        }
        updateClause = " SET " + setList.ToString() + " WHERE " + whereList;
        valuesClause = "(" + columnList.ToString() + ") VALUES (" + valueList.ToString() + ")";
    }

    /// <summary>
    /// Runs with whatever transaction is current, which may be none, and with the configured
    /// timeout.
    /// </summary>
    public void ExecuteCommand(String sql) {
        DbCommand command = connection.CreateCommand();
        command.CommandText = sql;
        command.Transaction = transaction;
        command.CommandTimeout = commandTimeout;
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Does nothing without an open transaction, and swallows rollback errors.
    /// </summary>
    public void Rollback() {
        try {
            if (transaction != null) {
                transaction.Rollback();
                transaction.Dispose();
                transaction = null;
            }
        } catch (Exception) {
        }
    }

    /// <summary>
    /// Runs inside the transaction that MergeIntoTarget opened. All existing target keys are loaded
    /// into memory first. The temp table is then read over a second connection while inserts and
    /// updates run on the main one. Each temp row whose key text is absent is inserted; every other
    /// row updates the matching target row.
    /// </summary>
    public void MergeWithoutUpsert() {
        rowCount = 0;
        // Perform a merge between the tables without upsert statements.
        DbConnection readConnection = null;
        try {
            logger.M("Batch processor: Executing merge without upsert", 1);
            // Build the insert statement
            insertSql = "INSERT INTO " + dialect.W().QuoteIdentifier(TableName) + valuesClause;
            // Build the update statement.
            updateSql = "UPDATE " + dialect.W().QuoteIdentifier(TableName) + updateClause;
            // First do a select of the key columns from the TargetTable, so we know
            // what PK tuples are in the DB already.
            KeyIndexMap<String, String> existingKeys = new KeyIndexMap<String, String>();
            XmlBuilder keyList = new XmlBuilder();
            for (int i = 0; i < keyNames.Length; ++i) {
                if (keyList.l() > 0) keyList.XI(",");
                keyList.XI(dialect.W().QuoteIdentifier(keyNames[i]));
            }

            String keyQuery = "SELECT " + keyList + " FROM " + dialect.W().QuoteIdentifier(TableName);
            DbCommand keyCommand = connection.CreateCommand();
            keyCommand.CommandText = keyQuery;
            keyCommand.Transaction = transaction;
            keyCommand.CommandTimeout = commandTimeout;
            this.reader = keyCommand.ExecuteReader();
            // The key text is each key value prefixed with its length and a colon. The
            // same building is used for lookups below.
            while (this.reader.Read()) {
                XmlBuilder key = new XmlBuilder();
                for (int i = 0; i < keyOrdinals.Length; ++i) {
                    // Convert.ToString turns DBNull into an empty string, so a null key part
                    // becomes "0:". The length prefix keeps keys distinct: ("ab","c") gives
                    // "2:ab1:c" and ("a","bc") gives "1:a2:bc", where plain joining would give
                    // "abc" for both.
                    String part = Convert.ToString(this.reader[i]);
                    key.XI(part.Length.ToString()).XI(":").XI(part);
                }
                existingKeys.u(key.ToString(), "");
            }
            CloseReader(this.reader);
            keyCommand.Dispose();
            // Now do the INSERT and UPDATE statements.
            String tempQuery = "SELECT * FROM " + dialect.W().QuoteIdentifier(TempTableName);
            // This connection is outside the write transaction and is closed in the finally block
            // even if a statement fails.
            readConnection = dialect.La(connectionString);
            readConnection.Open();
            DbCommand tempCommand = readConnection.CreateCommand();
            tempCommand.CommandText = tempQuery;
            tempCommand.CommandTimeout = commandTimeout;
            DbCommand targetCommand = null;
            this.reader = tempCommand.ExecuteReader();

            DbCommand insertCommand = connection.CreateCommand();
            insertCommand.CommandText = insertSql;
            insertCommand.UpdatedRowSource = System.Data.UpdateRowSource.None;
            insertCommand.Transaction = transaction;
            insertCommand.CommandTimeout = commandTimeout;
            DbCommand updateCommand = connection.CreateCommand();
            updateCommand.CommandText = updateSql;
            updateCommand.UpdatedRowSource = System.Data.UpdateRowSource.None;
            updateCommand.Transaction = transaction;
            updateCommand.CommandTimeout = commandTimeout;
            // Now iterate through the temporary table and perform the updates.
            while (this.reader.Read()) {
                XmlBuilder key = new XmlBuilder();
                Object[] keyValues = new Object[keyOrdinals.Length];
                for (int i = 0; i < keyOrdinals.Length; ++i) {
                    // The temp rows hold every column, so keys are read at their ordinals. The key
                    // query above selected only the key columns, at positions 0 upward.
                    String part = Convert.ToString(this.reader[keyOrdinals[i]]);
                    key.XI(part.Length.ToString()).XI(":").XI(part);
                    keyValues[i] = this.reader[keyOrdinals[i]];
                }
                bool isNew = ! existingKeys.ContainsKey(key.ToString());
                targetCommand = isNew ? insertCommand : updateCommand;
                // Parameters are rebuilt for each row, because the same command object alternates
                // between insert and update naming.
                targetCommand.Parameters.Clear();
                AddParameters(null, targetCommand, isNew, keyValues, true);
                targetCommand.ExecuteNonQuery();
            }
            CloseReader(this.reader);
            insertCommand.Dispose();
            updateCommand.Dispose();
            tempCommand.Dispose();
        } finally {
            if (readConnection != null) {
                readConnection.Close();
            }
        }
    }

    /// <summary>
    /// A null argument begins a new transaction on the connection. Either way the adapter's
    /// commands are attached to it, so that adapter.Update runs inside it. This requires the
    /// adapter built by Initialize(true).
    /// </summary>
    public void SetTransaction(System.Data.Common.DbTransaction newTransaction) {
        transaction = newTransaction;
        if (transaction == null) {
            transaction = connection.BeginTransaction();
        }
        adapter.InsertCommand.Transaction = transaction;
        adapter.SelectCommand.Transaction = transaction;
    }

    /// <summary>
    /// Requires an open transaction. Nulling it afterwards makes ExecuteCommand run later
    /// statements without one.
    /// </summary>
    public void CommitTransaction() {
        transaction.Commit();
        transaction.Dispose();
        transaction = null;
    }
}
/// <summary>
/// Implements an IDataAccess and related classes.
/// </summary>
internal class DataAccessNode: IDataAccess, IDataNode {
    private ConnectionContext context;
    private IConnectionSettings settings;
    public DataAccessNode(IConnectionSettings settings, ConnectionContext context) {
        this.settings = settings;
        this.context = context;
    }
    public DbOption GetDbOption() {
        DbOption option = settings.El();
        return option;
    }
    public void SetParent(IDataNode parent) {
    }
    public IDataNode GetParent() {
        IDataNode parent = null;
        return parent;
    }
    /// <summary>
    /// Throws InvalidCastException when the connection does not also implement IConnectionSettings.
    /// </summary>
    public void SetConnection(IDataConnection connection) {
        this.settings = (IConnectionSettings) connection;
    }
    public bool GetAutoCommit() {
        bool autoCommit = true;
        return autoCommit;
    }
    public void SetAutoCommit(bool autoCommit) {
    }

    public void BeginTransaction() {
    }
    public void CommitTransaction() {
    }
    public void RollbackTransaction() {
    }

    public int GetIsolationLevel() {
        int level = 0;
        return level;
    }
    public void SetIsolationLevel(int level) {
    }

    public String[] GetCatalogs() {
        String[] catalogs = new String[0];
        return catalogs;
    }
    public SchemaInfo[] GetSchemas(String catalog) {
        SchemaInfo[] schemas = new SchemaInfo[0];
        return schemas;
    }
    public TableInfo[] GetTables(String catalog, String schema) {
        TableInfo[] tables = new TableInfo[0];
        return tables;
    }
    public TableInfo[] GetViews(String catalog, String schema) {
        TableInfo[] tables = new TableInfo[0];
        return tables;
    }
    /// <summary>
    /// Catalog and schema are ignored. Behavior 2 is CommandBehavior.SchemaOnly, and OpenResultSet
    /// adds KeyInfo (4), giving 6. The result set is closed even if reading its metadata throws.
    /// </summary>
    public ColumnInfo[] GetColumns(String catalog, String schema, String table) {
        SqlParser parser = SqlParser.Parse("SELECT * FROM [" + table + "]");
        IResultSet results = ExecuteQuery(new SQLQuery(parser, 1), null, 2);
        try {
            return results.GetMetadata();
        } finally {
            results.Close();
        }
    }
    public SpInfo[] GetProcedures(String catalog, String schema) {
        SpInfo[] procedures = new SpInfo[0];
        return procedures;
    }
    public SpParameterInfo[] GetProcedureParameters(String catalog, String schema, String procedure) {
        SpParameterInfo[] parameters = new SpParameterInfo[0];
        return parameters;
    }
    public IResultSet PrepareQuery(SQLQuery query) {
        IResultSet results = null;
        return results;
    }

    /// <summary>
    /// Compression is turned off on the shared options before the context receives them. The
    /// context's Q call runs in the finally block whether the query succeeds or throws. Non-result
    /// statements are returned as a row count wrapped in a result set.
    /// </summary>
    public virtual IResultSet ExecuteQuery(SQLQuery query, ExpressionList<QueryParameter> parameters, int behavior) {
        ProcessorOptions options = this.context.P();
        options.SetCompressed(false);
        context.y(options);
        context.d();
        try {
            SqlParser parser = query.GetQuery();
            String sql = context.x(parser);
            if (IsResultQuery(parser, settings)) {
                return OpenResultSet(context, settings, sql, parser.GetStatement().GetTableName(), parameters, behavior);
            } else {
                int updateCount = context.u(sql, parameters);
                // Create a dummy IResultSet to pass back any information about
                // the number of rows that qualified.
                return new RowCountResult(updateCount);
            }
        } finally {
            context.Q();
        }
    }

    public void TestConnection() {
    }
    public void Connect() {
        this.context.d();
    }
    public void Disconnect() {
        this.context.Q();
    }

    public IDataAccess GetNext() {
        IDataAccess next = null;
        return next;
    }
    /// <summary>
    /// Without a context, or when the context's A() returns null, the name is wrapped in brackets,
    /// so Orders becomes [Orders].
    /// </summary>
    public String QuoteIdentifier(String name) {
        String quoted;
        bool hasQuoter = this.context != null && this.context.A() != null;
        if (hasQuoter) {
            quoted = this.context.A().V(name);
        } else {
            quoted = "[" + name + "]";
        }
        return quoted;
    }

    /// <summary>
    /// KeyInfo is always added to the caller's behavior, so 0 becomes 4. On failure the context's Q
    /// call runs before the exception is rethrown; on success the reader stays open inside the
    /// returned wrapper.
    /// </summary>
    private static ResultSetWrapper OpenResultSet(ConnectionContext context, IConnectionSettings settings, String sql, String tableName, ExpressionList<QueryParameter> parameters, int behavior) {
        try {
            context.d();
            System.Data.IDataReader reader = context.U(sql, (CommandBehavior) (behavior | (int) CommandBehavior.KeyInfo), parameters);
            QueryRewriter rewriter = new QueryRewriter(settings, context, reader, tableName);
            SqlParser parser = SqlParserFactory.LK(rewriter.r());
            SqlStatement statement = parser.GetSelect();
            statement.Accept(rewriter);
            return new ResultSetWrapper(context, reader, statement, settings);
        } catch (Exception ex) {
            context.Q();
            throw ex;
        }
    }

    /// <summary>
    /// When settings.m() is false, every statement is treated as producing rows. Otherwise, only
    /// select, deleted-row, meta and memory queries count as producing rows.
    /// </summary>
    private static bool IsResultQuery(SqlParser parser, IConnectionSettings settings) {
        bool isResult;
        bool alwaysResult = !settings.m();
        if (alwaysResult) {
            isResult = true;
        } else {
            isResult = parser.GetSelect() != null || parser.GetGetDeleted() != null
                     || parser.GetMetaQuery() != null || parser.GetMemoryQuery() != null;
        }
        return isResult;
    }
}

/// <summary>
/// SetDirty and SetKeepOpen also set bits 1 and 2 in flags, which are never cleared. HasFlag
/// therefore reports whether each setter was ever called, whatever value it stored.
/// </summary>
internal class ProcessorOptions
{
    /// <summary>
    /// With flags 3, HasFlag(2) is true and HasFlag(4) is false. HasFlag(0) is always false.
    /// </summary>
    public bool HasFlag(int flag)
    {
        bool value = !((flags & flag) == 0);
        return value;
    }

    public bool IsDirty()
    {
        bool value = dirty;
        return value;
    }
    public void SetDirty(bool value)
    {
        dirty = value;
        flags |= 1;
    }
    public bool IsKeepOpen()
    {
        bool value = keepOpen;
        return value;
    }
    public void SetKeepOpen(bool value)
    {
        keepOpen = value;
        flags |= 2;
    }
    public bool IsReadOnly()
    {
        bool value = readOnly;
        return value;
    }
    public void SetReadOnly(bool value)
    {
        readOnly = value;
    }
    public bool IsEnabled()
    {
        bool value = enabled;
        return value;
    }
    public void SetEnabled(bool value)
    {
        enabled = value;
    }
    public bool IsSkipErrors()
    {
        bool value = skipErrors;
        return value;
    }
    public void SetSkipErrors(bool value)
    {
        skipErrors = value;
    }
    public bool IsVerbose()
    {
        bool value = verbose;
        return value;
    }
    public void SetVerbose(bool value)
    {
        verbose = value;
    }
    public void SetStrict(bool value)
    {
        strict = value;
    }
    public bool IsStrict()
    {
        bool value = strict;
        return value;
    }
    public bool IsAutoCommit()
    {
        bool value = autoCommit;
        return value;
    }

    public int MaxRetries()
    {
        int value = maxRetries;
        return value;
    }
    public void SetPageSize(int value)
    {
        pageSize = value;
    }
    public int PageSize()
    {
        int value = pageSize;
        return value;
    }
    public void SetCommitInterval(int value)
    {
        commitInterval = value;
    }
    public int CommitInterval()
    {
        int value = commitInterval;
        return value;
    }

    public bool IsTrimmed()
    {
        bool value = trimmed;
        return value;
    }
    public void SetTrimmed(bool value)
    {
        trimmed = value;
    }
    public bool IsCompressed()
    {
        bool value = compressed;
        return value;
    }

    public void SetCompressed(bool value)
    {
        compressed = value;
    }
    public void SetUpsert(bool value)
    {
        upsert = value;
    }
    public int ConnectionLifetime()
    {
        int value = connectionLifetime;
        return value;
    }
    public string RetentionUnit()
    {
        string value = retentionUnit;
        return value;
    }
    public bool IsUpsert()
    {
        bool value = upsert;
        return value;
    }
    public void SetCaseSensitive(bool value)
    {
        caseSensitive = value;
    }
    public bool IsCaseSensitive()
    {
        bool value = caseSensitive;
        return value;
    }
    public int GetParallelism()
    {
        int value = parallelism;
        return value;
    }
    public void SetParallelism(int value)
    {
        parallelism = value;
    }
    public int CommandTimeout()
    {
        int value = commandTimeout;
        return value;
    }
    public void SetCommandTimeout(int value)
    {
        commandTimeout = value;
    }

    private Boolean dirty = false;
    private Boolean keepOpen = false;
    /// <summary>
    /// Defaults to true. ExecuteQuery sets it to false before every query.
    /// </summary>
    private Boolean compressed = true;
    private Boolean trimmed = false;
    private Boolean enabled = false;
    private Boolean skipErrors = false;
    private Boolean readOnly = false;
    private Boolean verbose = false;
    private Boolean strict = false;
    private Boolean autoCommit = true;
    private Boolean upsert = false;
    private Boolean caseSensitive = true;
    private int maxRetries = -1;
    /// <summary>
    /// The page size, commit interval and command timeout defaults equal BatchWriter's field
    /// defaults, which Initialize replaces with these values.
    /// </summary>
    private int pageSize = 100;
    private int commitInterval = 50000;
    private int parallelism = 0;
    private int commandTimeout = 300;
    private int connectionLifetime = 180;
    private String retentionUnit = "days";
    private int flags = 0;
}
}
