/*
 * Copies rows from a source table into a cache table by issuing CACHE statements, optionally in
 * time windows over a time-check column, and records each run's outcome in a sync-status table.
 * The constructor reads replication options, resolves the time-check column ("*" when no
 * configured candidate exists), converts the interval to minutes and prepares the SELECT column
 * list. Replicate then picks the range start (stored status or column maximum, the
 * ReplicateStartDate property, or the MinFunction minimum), optionally fetches deleted rows and
 * calls CopyRowsInRange window by window, writing status after each. On failure it writes an error
 * status and rethrows.
 */
using System;
using System.Data;
using EvdeFen.Sql;

namespace QuickBooksConnector
{
	internal class TableReplicator
	{
		protected internal tY Command;
		protected internal IConnectionSettings Connection;
		protected internal ConnectionContext Database;
		/// <summary>
		/// "*" when no configured candidate column exists on the table; then Replicate uses no time
		/// windows, start dates or deleted-row fetches.
		/// </summary>
		protected internal System.String TimeCheckColumn;
		/// <summary>
		/// The table rows are read FROM; it equals TableName unless a cache statement names another
		/// table.
		/// </summary>
		protected internal System.String CacheTableName;
		/// <summary>
		/// The target of the CACHE statements and the key of the sync-status records.
		/// </summary>
		protected internal System.String TableName;
		/// <summary>
		/// Aggregate name from configuration that GetMinimumDate wraps around the time-check
		/// column.
		/// </summary>
		protected internal System.String MinFunction;
		/// <summary>
		/// SELECT list built in the constructor: empty, "*", or comma-separated column names.
		/// </summary>
		protected internal XmlBuilder SelectColumns;
		protected internal SqlParser ReplicationParser;

		/// <summary>
		/// All settings are read here; Replicate and the query helpers rely on TimeCheckColumn,
		/// IntervalMinutes and SelectColumns being set before they run.
		/// </summary>
		internal TableReplicator(IConnectionSettings connection, tY command, SqlParser parser)
		{
			SupportsDeleted = false;
			IntervalMinutes = 0;
			IntervalUnitMinutes = 0;
			AlterSchema = false;
			AutoCommit = false;
			SchemaOnly = false;
			SkipGetDeleted = false;
			SkipGetDeletedTables = new ExpressionList<System.String>();
			PrimaryKeyColumns = new ExpressionList<System.String>();
			Connection = connection;
			Command = command;
			PR provider = Connection.EJ();
			ReplicationParser = parser;
			Database = provider.c();
			Database.awk = Connection;
			// Without a cache statement the source and the target share the replicate table's
			// name.
			CacheTableName = (parser.GetReplicate().GetCacheStatement() == null ? parser.GetReplicate().GetTableName() : parser.GetReplicate().GetCacheStatement().GetTableName());
			TableName = parser.GetReplicate().GetTableName();
			System.String[] timeCheckColumns = SplitColumnList(ConfigurationStore.m.GetConfigAsString(DbOptions.ReplicationTimeCheckColumn));
			// Resolved against the source table's info before the null check below.
			TimeCheckColumn = FindTimeCheckColumn(Connection.G(null, null, CacheTableName), timeCheckColumns);
			if (timeCheckColumns == null)
			{
				throw MessageFormatter.p("ReplicationException", "Replication is not currently supported for this data source.", new object[0]);
			}
			if(ReplicationParser.GetReplicate().GetAlterSchema())
			{
				AlterSchema = true;
			}
			if (ReplicationParser.GetReplicate().GetAutoCommit())
			{
				AutoCommit = true;
			}
			if (ReplicationParser.GetReplicate().GetSchemaOnly())
			{
				SchemaOnly = true;
			}
			SupportsDeleted = ConfigurationStore.m.GetConfigAsBoolean(DbOptions.ReplicationSupportDeleted, false);
			// Table names from ReplicationSkipGetDeleted are stored as given and later compared
			// with CacheTableName in ReplicateDeleted.
			if (SupportsDeleted && !SkipGetDeleted)
			{
				System.String skipSetting = ConfigurationStore.m.GetConfigAsString(DbOptions.ReplicationSkipGetDeleted);
				if (!StringHelpers.mj(skipSetting))
				{
					System.String[] skipTables = StringHelpers.aI(skipSetting, ',');
					foreach (System.String skipTable in skipTables)
					{
						SkipGetDeletedTables.Add(skipTable);
					}
				}
			}
			MinFunction = ConfigurationStore.m.GetConfigAsString(DbOptions.ReplicationMinFunction, null);
			// The ReplicateIntervalUnit connection property takes precedence over the database's
			// RetentionUnit.
			System.String unit = Connection.GetConnectionProperty("ReplicateIntervalUnit") != null ? Connection.GetConnectionProperty("ReplicateIntervalUnit") : Database.P().RetentionUnit();
			unit = unit.ToLower();
			// Matched by prefix, so "minutes" and "months" are told apart by their third letter; a
			// unit matching no prefix leaves the factor at 0.
			if (unit.StartsWith("min"))
			{
				IntervalUnitMinutes = 1;
			}
			if (unit.StartsWith("h"))
			{
				IntervalUnitMinutes = 60;
			}
			if (unit.StartsWith("d"))
			{
				IntervalUnitMinutes = 1440;
			}
			if (unit.StartsWith("w"))
			{
				IntervalUnitMinutes = 10080;
			}
			if (unit.StartsWith("mon"))
			{
				IntervalUnitMinutes = 43200;
			}
			if (unit.StartsWith("y"))
			{
				IntervalUnitMinutes = 525600;
			}
			// Example: interval 3 with unit "hours" gives 3 * 60 = 180 minutes; a zero factor
			// makes IntervalMinutes 0, so GetNextEndDate returns null and Replicate copies in one
			// pass.
			IntervalMinutes = (Connection.GetConnectionProperty("ReplicateInterval") != null ? StringHelpers.Q(Connection.GetConnectionProperty("ReplicateInterval"), 180) : Database.P().ConnectionLifetime());
			IntervalMinutes *= IntervalUnitMinutes;
			SelectColumns = new XmlBuilder();
			int maxRetries = Database.P().MaxRetries();
			Boolean autoCommit = Database.P().IsAutoCommit();
			// True when the database is not in auto-commit mode or MaxRetries is anything but -1;
			// in that case no column list is written below and SelectColumns stays empty.
			Boolean deferColumns = !autoCommit || (maxRetries != -1);
			// Taken when there is no cache statement or the statement's table has excluded
			// columns.
			if (parser.GetReplicate().GetCacheStatement() == null || parser.GetReplicate().GetTableExcludedColumns(parser.GetStatement().GetTableName()).c() != 0)
			{
				if (deferColumns || parser.GetReplicate().GetTableExcludedColumns(parser.GetStatement().GetTableName()).c() != 0)
				{
					ColumnInfo[] columns = Connection.GetColumns(null, null, CacheTableName);
					ExpressionList<System.String> includedColumns = new ExpressionList<System.String>();
					foreach (ColumnInfo column in columns)
					{
						Boolean excluded = false;
						FieldFilter<System.String> excludedColumns = parser.GetReplicate().GetTableExcludedColumns(parser.GetStatement().GetTableName());
						// Names compare ignoring case, and one match is enough to drop the column.
						for (int index = 0; index < excludedColumns.c(); index++)
						{
							System.String excludedName = excludedColumns.c(index);
							if (column.GetColumnName().ToLower().Equals(excludedName.ToLower()))
							{
								excluded = true;
							}
						}
						if (!excluded)
						{
							includedColumns.Add(column.GetColumnName());
						}
					}
					if (!deferColumns)
					{
						using (RowEnumerator<System.String> enumerator = includedColumns.CreateEnumerator())
						{
							while (enumerator.MoveNext())
							{
								System.String columnName = enumerator.Current;
								// Each name goes through Database.A().V, and a comma follows every
								// name but the last, so columns a, b, c give a,b,c.
								SelectColumns.XI(Database.A().V(columnName)).XI(includedColumns.IndexOf(columnName) != includedColumns.GetCount() - 1 ? "," : "");
							}
						}
					}
				}
				else
				{
					// No exclusions and no deferral: every column is selected.
					SelectColumns.XI("*");
				}
			}
			else
			{
				if (!deferColumns)
				{
					EvdeFen.Sql.SqlBuilder builder = EvdeFen.Sql.SqlBuilder.CreateBuilder();
					// With a cache statement and no exclusions, the column list comes from that
					// statement.
					SelectColumns.XI(builder.BuildColumns(parser.GetReplicate().GetCacheStatement().GetColumns()));
				}
			}
		}

		protected internal Boolean SupportsDeleted;

		/// <summary>
		/// Window length in minutes, already multiplied by IntervalUnitMinutes.
		/// </summary>
		protected internal int IntervalMinutes;

		/// <summary>
		/// Minutes per unit: 1, 60, 1440, 10080, 43200 or 525600, or 0 for an unrecognised unit.
		/// </summary>
		protected internal int IntervalUnitMinutes;

		protected internal Boolean AlterSchema;

		protected internal Boolean AutoCommit;

		protected internal Boolean SchemaOnly;

		protected internal Boolean SkipGetDeleted;

		internal ExpressionList<String> SkipGetDeletedTables;

		internal ExpressionList<String> PrimaryKeyColumns;

		/// <summary>
		/// Runs sql through a new command on Connection; the caller owns the returned result set
		/// and must Close it.
		/// </summary>
		private IResultSet ExecuteQuery(ExpressionList<QueryParameter> parameters, System.String sql)
		{
			Pe factory = new Pe();
			tY command = factory.L(Connection, 1, sql);

			IResultSet result = command.Lj(parameters);
			return result;
		}

		public bool CacheTableExists()
		{
			// Checks TableName, the CACHE target, not the source CacheTableName.
			Boolean exists = Database.V(TableName);
			return exists;
		}

		/// <summary>
		/// Returns the count of non-null TimeCheckColumn values in the target (all rows when the
		/// column is "*"), or 0 when the query fails. The failure is logged at level 0, and the
		/// closing "Success" line at level 1 is written either way.
		/// </summary>
		public int CountRows()
		{
			IDataReader reader = null;
			int count = 0;
			XmlBuilder log = new XmlBuilder();
			long started = xMh.g();
			SqlDialect dialect;
			System.String sql;
			int ordinal;
			System.Object value;
			System.Exception ignored;

			long finished;
			int result;
			try
			{
				Database.d();
				dialect = Database.A().Js();
				sql = dialect.Lo(EvdeFen.Sql.SqlParser.Parse("SELECT COUNT(" + TimeCheckColumn + ") AS Count FROM [" + TableName + "]"));
				log.XI("Executed cache query: " + sql);
				reader = Database.m(sql, CommandBehavior.Default, null, 3);

				while (reader.Read())
				{
					ordinal = reader.GetOrdinal("Count");
					if (!reader.IsDBNull(ordinal))
					{
						value = reader.GetValue(ordinal);
						count = Convert.ToInt32(value);

					}
				}
			}
			catch (Exception error)
			{
				log.XI("Error: " + StringHelpers.nA(error));
				Connection.M(log.ToString(), 0);
			}
			finally
			{
				try
				{
					// The connection and the reader are closed in separate try blocks, so a
					// failure in one still lets the other run.
					Database.Q();
				}
				catch (Exception closeError)
				{
					ignored = closeError;
				}
				if (reader != null)
				{
					try
					{
						reader.Close();
					}
					catch (Exception closeError)
					{
						ignored = closeError;
					}
				}
			}
			finished = xMh.g();
			log.XI(" Success: ");
			log.XI("(").XI(finished - started).XI(" ms)");
			Connection.M(log.ToString(), 1);
			result = count;
			return result;
		}

		/// <summary>
		/// Returns null when there is no time-check column. Otherwise it takes the LastModTime
		/// stored for TableName in EVDEFEN_SYNC_STATUS and falls back to MAX of the time-check
		/// column in the target table.
		/// </summary>
		public DateConverter GetMaxModifiedTime()
		{
			IDataReader reader;
			DateConverter maxTime;
			XmlBuilder log;
			long started;
			SqlDialect dialect;
			System.String sql;
			int ordinal;
			System.Object value;
			System.Exception ignored;

			long finished;
			DateConverter result;
			if (StringHelper.m(TimeCheckColumn, "*"))
			{
				result = null;
			}
			else
			{
				reader = null;
				maxTime = null;
				log = new XmlBuilder();
				started = xMh.g();
				try
				{
					Database.d();
					dialect = Database.A().Js();
					// Single quotes in the table name are doubled so the literal stays intact.
					sql = dialect.Lo(EvdeFen.Sql.SqlParser.Parse("SELECT LastModTime AS Max FROM EVDEFEN_SYNC_STATUS WHERE TableName='" + (TableName ?? "").Replace("'", "''") + "'"));
					log.XI(MessageCatalog.Format("Executing cache query: [{0}] ", new object[]{sql}));
					try
					{
						reader = Database.m(sql, CommandBehavior.Default, null, 3);

						while (reader.Read())
						{
							ordinal = reader.GetOrdinal("Max");
							if (!reader.IsDBNull(ordinal))
							{
								value = reader.GetValue(ordinal);
								maxTime = new DateConverter((System.DateTime)reader["Max"]);

							}
						}
					}
					catch (Exception queryError)
					{
						// A failed status lookup is only logged, and the MAX query below still
						// runs.
						log.XI("Error: " + StringHelpers.nA(queryError));
						Connection.M(log.ToString(), 0);
					}
					// Also reached when the status row exists but holds NULL.
					if (maxTime == null)
					{
						sql = dialect.Lo(EvdeFen.Sql.SqlParser.Parse("SELECT MAX(" + Database.A().V(TimeCheckColumn) + ") AS Max FROM [" + TableName + "]"));
						log.XI("Executed cache query: " + sql);
						reader = Database.m(sql, CommandBehavior.Default, null, 3);

						while (reader.Read())
						{
							ordinal = reader.GetOrdinal("Max");
							if (!reader.IsDBNull(ordinal))
							{
								value = reader.GetValue(ordinal);
								maxTime = DateConverter.A(StringHelpers.mP(value));

							}
						}
					}
				}
				catch (Exception error)
				{
					log.XI(MessageCatalog.Format("Error: {0}", new object[]{StringHelpers.nA(error)}));
					Connection.M(log.ToString(), 0);
				}
				finally
				{
					try
					{
						Database.Q();
					}
					catch (Exception closeError)
					{
						ignored = closeError;
					}
					if (reader != null)
					{
						try
						{
							reader.Close();
						}
						catch (Exception closeError)
						{
							ignored = closeError;
						}
					}
				}
				finished = xMh.g();
				log.XI(MessageCatalog.Format("Success: ({0} ms).", new object[]{finished - started}));
				Connection.M(log.ToString(), 1);
				if (maxTime != null)
				{
					// The same g call that GetNextEndDate uses to advance by IntervalMinutes, here
					// given -5, is applied to the start handed back to Replicate.
					maxTime.g(-5);
				}
				result = maxTime;
			}

			return result;
		}

		/// <summary>
		/// Returns null when there is no time-check column, when the query fails or yields no row,
		/// or when the result does not have exactly one column. Replicate treats a value from here
		/// as an inclusive start. With MinFunction set to MIN, the query is SELECT MIN(col) AS Min
		/// FROM [source].
		/// </summary>
		public DateConverter GetMinimumDate()
		{
			System.String sql;
			IResultSet result;
			System.Exception ignored;
			DateConverter minimum;
			if (StringHelper.m(TimeCheckColumn, "*"))
			{
				minimum = null;
			}
			else
			{
				sql = "SELECT " + MinFunction + "(" + TimeCheckColumn + ") AS Min FROM [" + CacheTableName + "]";
				result = null;
				try
				{
					result = ExecuteQuery(null, sql);
					if (result.GetColumnCount() == 1)
					{
						if (result.Next())
						{
							minimum = DateConverter.A("" + result.GetValue(0));
							return minimum;
						}
					}
				}
				catch (Exception error)
				{
					// Errors are swallowed, so a failing query just yields null.
					ignored = error;
				}
				finally
				{
					if (result != null)
					{
						try
						{
							result.Close();
						}
						catch (Exception closeError)
						{
							ignored = closeError;
						}
					}
				}
				minimum = null;
			}

			return minimum;
		}

		/// <summary>
		/// Returns the rows reported by a CACHE ... GETDELETED statement. It returns 0 when the
		/// source table is listed in SkipGetDeletedTables, startDate is null or CountRows finds
		/// nothing in the target.
		/// </summary>
		public int ReplicateDeleted(DateConverter startDate)
		{
			DateConverter from, earliest;
			System.String sql;
			IResultSet result;
			int deleted;
			System.Exception error;

			int count;
			if (SkipGetDeletedTables.GetCount() > 0 && SkipGetDeletedTables.Contains(CacheTableName))
			{
				count = 0;
			}
			else
			{
				if (startDate == null)
				{
					count = 0;
				}
				else
				{
					if (CountRows() <= 0)
					{
						count = 0;
					}
					else
					{
						from = new DateConverter(startDate.W());
						earliest = DateConverter.J();
						earliest.x(-28);
						// The start is clamped to earliest, which is DateConverter.J() moved by
						// x(-28); a later startDate is kept.
						if (from.O(earliest) < 0)
						{
							from = earliest;
						}
						sql = "CACHE [" + TableName + "] GETDELETED FROM [" + CacheTableName + "] WHERE " + TimeCheckColumn + " >= '" + from.ToString() + "'";
						result = null;
						deleted = 0;
						try
						{
							result = ExecuteQuery(null, sql);
							deleted = result.GetRowsAffected();
						}
						catch (Exception queryError)
						{
							error = queryError;
							// With ReplicateIgnoreDeletedErrors true the failure becomes a logged
							// warning and 0 is returned; otherwise the exception propagates and
							// Replicate records an error status.
							if (StringHelpers.V(Connection.GetConnectionProperty("ReplicateIgnoreDeletedErrors"), false))
							{
								Connection.M(MessageCatalog.Format("Warning: ReplicateIgnoreDeletedErrors is set to true, an error occured in GETDELETED but was ignored.", new object[]{}), 1);
							}
							else
							{
								throw error;
							}
						}
						finally
						{
							if (result != null)
							{
								try
								{
									result.Close();
								}
								catch (Exception closeError)
								{
									error = closeError;
								}
							}
						}
						count = deleted;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// Builds and runs one CACHE ... SELECT ... FROM statement for the window and returns the
		/// affected row count. Example: from A, to B, inclusive false gives WHERE col &gt; 'A' AND
		/// col &lt;= 'B'. Both null gives no WHERE clause, so every row is copied.
		/// </summary>
		public int CopyRowsInRange(DateConverter from, DateConverter to, Boolean inclusive)
		{
			int copied = -1;
			System.String sql = "CACHE";
			IResultSet result;
			int affected;
			int count;
			if (Database.P().IsCaseSensitive())
			{
				// TEMP is added only when the database reports case sensitivity.
				sql += " TEMP";
			}
			sql = sql + " [" + TableName + "]";

			sql = sql + " SELECT " + SelectColumns;

			sql = sql + " FROM [" + CacheTableName + "]";

			if (!(from == null && to == null))
			{
				sql += " WHERE ";

				if (from != null)
				{
					if (inclusive)
					{
						sql = sql + TimeCheckColumn + " >= '" + from.ToString() + "'";

					}
					else
					{
						sql = sql + TimeCheckColumn + " > '" + from.ToString() + "'";

					}
				}
				if (from != null && to != null)
				{
					sql += " AND ";
				}
				if (to != null)
				{
					sql = sql + TimeCheckColumn + " <= '" + to.ToString() + "'";

				}
			}
			result = ExecuteQuery(null, sql);
			try
			{
				affected = result.GetRowsAffected();
				count = affected;
			}
			finally
			{
				// The result set is closed even when reading the count throws.
				result.Close();
			}

			return count;
		}

		/// <summary>
		/// Issues CACHE [target] ALTER SCHEMA SCHEMA ONLY with the current column list; its result
		/// set is not read.
		/// </summary>
		private void AlterCacheSchema()
		{
			System.String sql = "CACHE [" + TableName + "]";

			sql += " ALTER SCHEMA";

			sql += " SCHEMA ONLY";

			sql = sql + " SELECT " + SelectColumns;

			sql = sql + " FROM [" + CacheTableName + "]";

			ExecuteQuery(null, sql);
		}

		public Po Replicate()
		{
			DateConverter started = DateConverter.J();
			DateConverter rangeStart = null;
			DateConverter from, to;
			Boolean cacheExists;
			int deleted;
			Boolean inclusive;
			Boolean strict;
			SyncStatusStore statusStore;
			Boolean removed;
			QbSessionInfo tableInfo;
			int index;
			System.String startDate;
			System.Exception error;
			int copied, total;
			Po result;
			DateConverter finished;
			XmlBuilder log;
			DateConverter next;
			Po returnValue;
			try
			{
				Connection.M(MessageCatalog.Format("Executed query: [{0}].", new object[]{ReplicationParser.GetOriginal()}), 2);
				from = null;
				to = null;
				cacheExists = CacheTableExists();
				deleted = 0;
				inclusive = false;
				strict = Database.P().IsStrict();
				// In strict mode an existing target's sync status is deleted and the cache is
				// treated as new, so the start comes from ReplicateStartDate or the minimum
				// instead.
				if (strict && cacheExists)
				{
					statusStore = new SyncStatusStore(Database.A().r(), Database.A().J());
					removed = statusStore.DeleteStatus(TableName);
					statusStore.Disconnect();
					cacheExists = false;
				}
				if (cacheExists && AlterSchema)
				{
					AlterCacheSchema();
				}
				// Columns for which Km holds are added to PrimaryKeyColumns, which
				// VerifyPrimaryKeysSelected then checks against the SELECT list.
				tableInfo = this.Connection.G(null, null, CacheTableName);
				for (index = 0; index < tableInfo.u(); index++)
				{
					if(tableInfo.Km(index))
					{
						PrimaryKeyColumns.Add(tableInfo.i(index));
					}
				}
				// Time windows, start dates and deleted-row fetches apply only when a time-check
				// column was found.
				if (!StringHelper.m(TimeCheckColumn, "*"))
				{
					VerifyPrimaryKeysSelected();
					if (cacheExists)
					{
						from = this.GetMaxModifiedTime();
					}
					// Start precedence: stored status or column maximum (existing cache only),
					// then the ReplicateStartDate property, then the MinFunction result, which
					// alone makes the first window inclusive.
					if (from == null)
					{
						startDate = Connection.GetConnectionProperty("ReplicateStartDate");
						if (!StringHelpers.mj(startDate))
						{
							try
							{
								from = DateConverter.A(startDate);
							}
							catch (Exception parseError)
							{
								error = parseError;
								throw MessageFormatter.p("ReplicationException", "Failed to parse ReplicateStartDate.", new object[0]);
							}
						}
					}
					if (from == null && !StringHelpers.mj(MinFunction))
					{
						from = GetMinimumDate();
						inclusive = true;
					}
					// Null when no interval is set, from is null, or the first step would not end
					// before DateConverter.J(); the loop then makes one open-ended copy.
					to = GetNextEndDate(IntervalMinutes, from);
					// Deleted rows are fetched only for an existing cache, before any new rows are
					// copied.
					if (SupportsDeleted && !SkipGetDeleted && cacheExists)
					{
						deleted = ReplicateDeleted(from);
					}
				}
				// Each pass copies one window, records its end (or the run start when open-ended)
				// with the running total, and advances. Example with IntervalMinutes 180 and a
				// 10:00 to 13:00 window: after 5 rows the next window is 13:00 to 16:00, after
				// none it is 10:00 to 16:00.
				for (copied = 0, total = 0;;)
				{
					if (from != null)
					{
						// Keeps the current window's start for the error handler.
						rangeStart = new DateConverter(from.W());
					}
					copied = CopyRowsInRange(from, to, inclusive);
					// Only the first window may include its start; later windows begin at the
					// previous end, which was already copied.
					if (inclusive)
					{
						inclusive = false;
					}
					if (copied <= -1)
					{
						break;
					}
					total += copied;
					WriteSyncStatus("", (to == null ? started : to), started, total);
					if (to == null)
					{
						break;
					}
					// Nothing copied, so the window grows from the same start instead of moving
					// on.
					if (copied == 0)
					{
						to = GetNextEndDate(IntervalMinutes, to);
					}
					else
					{
						from = new DateConverter(to.W());
						to = GetNextEndDate(IntervalMinutes, from);
					}
				}
				result = new RowCountResult(total);
				finished = DateConverter.J();
				log = new XmlBuilder();
				log.XI(MessageCatalog.Format("Executed query: [{0}].  Success: {1} rows deleted {2}  rows inserted/updated ({3} ms).", new object[]{ReplicationParser.GetOriginal(), deleted, total, StringHelpers.K(finished.W(), started.W(), "millisecond")}));
				Connection.M(log.ToString(), 1);
				returnValue = result;
			}
			catch (Exception replicationError)
			{
				error = replicationError;
				// Depending on the awm flags, the error status records either the failed window's
				// start advanced by one interval (the start itself when no next end exists) or
				// null.
				if (Connection.EJ().aoi.awm != null && !Connection.EJ().aoi.awm.y && !Connection.EJ().aoi.awm.s)
				{
					next = GetNextEndDate(IntervalMinutes, rangeStart);
					rangeStart = (next != null ? next : rangeStart);
				}
				else
				{
					rangeStart = null;
				}
				WriteSyncStatus(StringHelpers.nA(error), rangeStart, started, -1);
				// The error record is written before the exception reaches the caller.
				throw;
			}
			return returnValue;
		}

		/// <summary>
		/// Saves one record for TableName through a fresh SyncStatusStore. It uses status S with
		/// "Records affected: n" for the empty message Replicate passes on success, and E with the
		/// message text otherwise.
		/// </summary>
		private void WriteSyncStatus(System.String errorMessage, DateConverter lastModified, DateConverter runTime, int rowsAffected)
		{
			SyncStatusStore store = new SyncStatusStore(Database.A().r(), Database.A().J());
			System.String status = "";
			System.String info = "";
			if (StringHelpers.mj(errorMessage))
			{
				status = "S";
				info = "Records affected: " + rowsAffected;

			}
			else
			{
				status = "E";
				info = errorMessage;
			}
			store.SaveStatus(new SyncStatusStore.SyncStatusRecord(TableName, lastModified, runTime, status, info));
			store.Disconnect();
		}

		/// <summary>
		/// Returns from plus IntervalMinutes only when that end compares below DateConverter.J().
		/// With no interval, a null from or a later end it returns null, which makes the next copy
		/// open-ended and ends the window loop.
		/// </summary>
		private DateConverter GetNextEndDate(int interval, DateConverter from)
		{
			DateConverter end, result;
			if (IntervalMinutes > 0 && from != null)
			{
				end = new DateConverter(from.W());
				end.g(IntervalMinutes);
				if (end.O(DateConverter.J()) < 0)
				{
					result = end;
					return result;
				}
			}
			result = null;
			return result;
		}

		/// <summary>
		/// Returns the columns of the first entry whose key equals tableName ignoring case, or an
		/// empty array when none matches. Null comes back only through the first branch, and that
		/// null makes GetTimeCheckColumnFor throw.
		/// </summary>
		public static System.String[] GetTableSetting(System.String tableName, System.String settings)
		{
			System.String[] entries;
			System.String entry, key, value;
			System.String[] columns;
			if (StringHelpers.mj(settings))
			{
				columns = null;
			}
			else
			{
				entries = StringHelper.g(settings, ";");

				foreach(System.String item in entries)
				{
					entry = item;
					key = StringHelper.g(entry, "=")[0];
					value = StringHelper.g(entry, "=")[1];
					if (key.ToLower().Equals(tableName.ToLower()))
					{
						columns = StringHelper.g(value, ",");
						return columns;
					}
				}
				columns = new System.String[0];
			}

			return columns;
		}

		public static System.String[] SplitColumnList(System.String list)
		{
			System.String[] columns = (StringHelpers.mj(list) ? new System.String[0] : StringHelpers.O(list, true, ','));
			return columns;
		}

		/// <summary>
		/// Returns the first candidate, in configured order, for which tableInfo.T holds, or "*"
		/// when none does or candidates is null; "*" is the marker the other methods test to skip
		/// time windows.
		/// </summary>
		public static System.String FindTimeCheckColumn(QbSessionInfo tableInfo, System.String[] candidates)
		{
			System.String found = "*";
			System.String candidate, result;
			if (candidates != null)
			{
				System.String[] names = candidates;
				foreach (System.String name in names)
				{
					candidate = name;
					if (tableInfo.T(candidate))
					{
						found = candidate;
					}
					if(!found.Equals("*"))
					{
						break;
					}
				}
			}

			result = found;
			return result;
		}

		/// <summary>
		/// Per-table ReplicationTimeCheckTables settings take precedence over the global
		/// ReplicationTimeCheckColumn list. A table missing from the per-table setting gets an
		/// empty candidate list and so "*", not an exception.
		/// </summary>
		public static System.String GetTimeCheckColumnFor(IConnectionSettings connection, System.String tableName)
		{
			System.String tableSettings = ConfigurationStore.m.GetConfigAsString(DbOptions.ReplicationTimeCheckTables);
			System.String[] candidates = null;
			System.String column;
			if (!StringHelpers.mj(tableSettings))
			{
				candidates = GetTableSetting(tableName, tableSettings);
			}
			else
			{
				candidates = SplitColumnList(ConfigurationStore.m.GetConfigAsString(DbOptions.ReplicationTimeCheckColumn));
			}

			if (candidates == null)
			{
				throw MessageFormatter.p("ReplicationException", "Replication is not currently supported for this data source.", new object[0]);
			}

			column = FindTimeCheckColumn(connection.G(null, null, tableName), candidates);
			return column;
		}

		/// <summary>
		/// Skipped for a "*" list. Matching is by lowercased substring, so a key counts as selected
		/// if its name appears anywhere in the list text, even inside another column's name.
		/// </summary>
		private void VerifyPrimaryKeysSelected()
		{
			System.String selected = SelectColumns.ToString().ToLower();
			if (!selected.Equals("*"))
			{
				using (RowEnumerator<System.String> enumerator = PrimaryKeyColumns.CreateEnumerator())
				{
					while (enumerator.MoveNext())
					{
						System.String key = enumerator.Current;
						if (!selected.Contains(key.ToLower()))
						{
							throw new AttributeException("ReplicationException", "You must SELECT the primary key '" + key + "' to replicate this table.");
						}
					}
				}
			}
		}
	}
}
