// Stands in for SQL Server: runs one client session's T-SQL on SQLite. Control flow
// (IF, BEGIN/END, DECLARE/SET, EXEC, RETURN, USE, transactions, stored procedures with
// parameters, output parameters and return values, CREATE/DROP DATABASE, BACKUP/RESTORE)
// is run here; each data statement is translated (Translator) and handed to SQLite, and its
// rows go back as TDS result sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed class Variable
    {
        public string Type;    // T-SQL type, e.g. int, nvarchar(50); null when unknown
        public object Value;
    }

    sealed class Scope
    {
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public int Depth;      // 0 in a batch, 1 and more inside procedures
    }

    sealed class Argument
    {
        public string Name;            // @name, or null for a positional argument
        public object Value;
        public bool Output;
        public ColumnInfo Type;        // the client's declared type (RPC)
        public object Result;          // the output value after the call
    }

    sealed class ReturnSignal : Exception
    {
        public readonly int Value;
        public ReturnSignal(int value) { Value = value; }
    }

    sealed class Executor : IDisposable
    {
        public const string Version = "Microsoft SQL Server 15.0.2000 stand-in (data kept in SQLite)";
        static long nextTransaction;
        static readonly Dictionary<string, ProcedureStatementBodyBase> procCache = new Dictionary<string, ProcedureStatementBodyBase>();

        readonly CatalogManager catalogs;
        readonly int spid;
        readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        string loginDatabase;
        SqliteConnection conn;
        int tranCount;
        long tranId;
        bool noCount, inRpc, fmtOnly, browse;
        (string table, List<string> columns, bool keepIdentity)? pendingBulk;   // from INSERT BULK, filled by the next bulk load message
        long lastRowCount;
        TdsWriter w;

        public string Database { get; private set; }

        public Executor(CatalogManager catalogs, int spid) { this.catalogs = catalogs; this.spid = spid; }

        public void Dispose()
        {
            if (conn != null && tranCount > 0) try { Exec("ROLLBACK"); } catch { }
            conn?.Dispose();
        }

        volatile bool cancelRequested;
        SQLitePCL.delegate_progress progress;

        /// <summary>Stops the statement running now (the client sent an attention); may be called from another thread.
        /// SQLite's progress handler ends the statement; a request that has already finished is not touched.</summary>
        public void Interrupt() => cancelRequested = true;
        public void ClearCancel() => cancelRequested = false;

        void OpenConnection(string catalog)
        {
            conn = catalogs.Open(catalog);
            progress ??= _ => cancelRequested ? 1 : 0;
            SQLitePCL.raw.sqlite3_progress_handler(conn.Handle, 1000, progress, null);
        }

        // ---------- session requests ----------

        public void Login(string database)
        {
            string real = catalogs.Find(string.IsNullOrEmpty(database) ? "master" : database)
                          ?? throw new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11);
            OpenConnection(real);
            Database = loginDatabase = real;
        }

        /// <summary>A pooled connection handed out again: the session goes back to how the login left it.</summary>
        public void Reset(bool keepTransaction, TdsWriter writer)
        {
            w = writer;
            if (!keepTransaction && tranCount > 0) { tranCount = 0; Exec("ROLLBACK"); }
            noCount = fmtOnly = browse = false;
            if (!Database.Equals(loginDatabase) && tranCount == 0)
            {
                string old = Database;
                SwitchConnection(loginDatabase);
                w.EnvChange(1, Database, old);
            }
            w.EnvChangeBytes(18, new byte[0], new byte[0]);
        }

        public void RunBatch(string sql, TdsWriter writer)
        {
            w = writer;
            inRpc = false;
            try
            {
                var script = Translator.Parse(sql);
                var scope = new Scope();
                foreach (var batch in script.Batches) RunStatements(batch.Statements, scope);
            }
            catch (ReturnSignal) { }
            catch (SqlError e) { ReportError(e, TdsWriter.DoneToken); }
            catch (Exception e) { ReportError(Wrap(e), TdsWriter.DoneToken); }
        }

        public void RunRpc(List<RpcRequest> requests, TdsWriter writer)
        {
            w = writer;
            foreach (var req in requests)
            {
                inRpc = true;
                try
                {
                    string name = req.Name != null ? BaseName(req.Name) : req.ProcId == 10 ? "sp_executesql" :
                        throw new SqlError(2812, $"The SQL Server stand-in does not support RPC procedure id {req.ProcId}.");
                    var args = req.Parameters.Select(p => new Argument
                    {
                        Name = string.IsNullOrEmpty(p.Name) ? null : p.Name.StartsWith("@") ? p.Name : "@" + p.Name,
                        Value = p.Value, Output = p.Output, Type = p.Type
                    }).ToList();
                    int status = CallProcedure(name, args, 0);
                    w.ReturnStatus(status);
                    for (int i = 0; i < args.Count; i++)
                    {
                        if (!args[i].Output) continue;
                        var col = args[i].Type;
                        object v = ToColumnValue(args[i].Result, col.Type, col.Scale, out bool ok);
                        w.ReturnValue(i, req.Parameters[i].Name, col, ok ? v : null);
                    }
                    w.Done(TdsWriter.DoneProcToken, 0, 0);
                }
                catch (ReturnSignal r) { w.ReturnStatus(r.Value); w.Done(TdsWriter.DoneProcToken, 0, 0); }
                catch (SqlError e) { ReportError(e, TdsWriter.DoneProcToken); }
                catch (Exception e) { ReportError(Wrap(e), TdsWriter.DoneProcToken); }
            }
            inRpc = false;
        }

        /// <summary>Bulk load message (SqlBulkCopy): the rows go into the table named by the INSERT BULK before it.</summary>
        public void BulkLoad(TdsReader r, TdsWriter writer)
        {
            w = writer;
            try
            {
                var rows = r.ParseBulkLoad(out var names);
                var bulk = pendingBulk ?? throw new SqlError(4801, "Bulk load data was received without INSERT BULK before it.");
                pendingBulk = null;
                string identityColumn = null;
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT name FROM pragma_table_info($t) WHERE pk = 1 AND type = 'INTEGER' AND " +
                                      "(SELECT sql FROM sqlite_master WHERE type = 'table' AND name = $t COLLATE NOCASE) LIKE '%AUTOINCREMENT%'";
                    cmd.Parameters.AddWithValue("$t", bulk.table);
                    identityColumn = cmd.ExecuteScalar() as string;
                }
                var use = Enumerable.Range(0, names.Count)
                    .Where(i => bulk.keepIdentity || identityColumn == null || !names[i].Equals(identityColumn, StringComparison.OrdinalIgnoreCase)).ToList();
                bool ownTransaction = tranCount == 0;
                if (ownTransaction) Exec("BEGIN IMMEDIATE");
                try
                {
                    using var cmd = conn.CreateCommand();
                    cmd.CommandText = "INSERT INTO " + Translator.Q(bulk.table) + " (" + string.Join(", ", use.Select(i => Translator.Q(names[i]))) +
                                      ") VALUES (" + string.Join(", ", use.Select(i => "$p" + i)) + ")";
                    foreach (var i in use) cmd.Parameters.Add(new SqliteParameter("$p" + i, null));
                    foreach (var row in rows)
                    {
                        foreach (var i in use) cmd.Parameters["$p" + i].Value = ToSqlite(row[i]);
                        cmd.ExecuteNonQuery();
                    }
                    if (ownTransaction) Exec("COMMIT");
                }
                catch
                {
                    if (ownTransaction) Exec("ROLLBACK");
                    throw;
                }
                w.Done(TdsWriter.DoneToken, TdsWriter.DoneCount, rows.Count, 0xC3);
            }
            catch (SqlError e) { ReportError(e, TdsWriter.DoneToken); }
            catch (Exception e) { ReportError(Wrap(e), TdsWriter.DoneToken); }
        }

        /// <summary>Transaction manager request (BeginTransaction/Commit/Rollback of SqlConnection).</summary>
        public void TransactionRequest(TdsReader r, TdsWriter writer)
        {
            w = writer;
            try
            {
                r.SkipAllHeaders();
                int type = r.U16();
                switch (type)
                {
                    case 5: BeginTran(); break;                                          // TM_BEGIN_XACT
                    case 7: case 8:                                                      // TM_COMMIT_XACT, TM_ROLLBACK_XACT
                        {
                            r.Ucs2(r.U8());                                              // transaction name
                            byte flags = r.AtEnd ? (byte)0 : r.U8();
                            if (type == 7) CommitTran(true); else RollbackTran();
                            if ((flags & 0x01) != 0) BeginTran();                        // fBeginXact: a new one at once
                            break;
                        }
                    case 9: break;                                                       // TM_SAVE_XACT
                    default: throw new SqlError(8509, $"The SQL Server stand-in does not support transaction manager request {type}.");
                }
                w.Done(TdsWriter.DoneToken, 0, 0);
            }
            catch (SqlError e) { ReportError(e, TdsWriter.DoneToken); }
            catch (Exception e) { ReportError(Wrap(e), TdsWriter.DoneToken); }
        }

        /// <summary>The message of the last error reported to the client, if any.</summary>
        public string LastError { get; private set; }

        void ReportError(SqlError e, byte doneToken)
        {
            LastError = e.Message;
            w.Message(e.Number, e.Class, e.Message);
            w.Done(doneToken, TdsWriter.DoneError, 0);
        }

        static SqlError Wrap(Exception e)
        {
            if (e is SqlError s) return s;
            if (e is SqliteException se)
            {
                var m = Regex.Match(se.Message, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
                string msg = m.Success ? m.Groups[1].Value : se.Message;
                Match x;
                if ((x = Regex.Match(msg, @"^no such table: (.+)$")).Success) return new SqlError(208, $"Invalid object name '{x.Groups[1].Value}'.");
                if ((x = Regex.Match(msg, @"^no such column: (.+)$")).Success) return new SqlError(207, $"Invalid column name '{x.Groups[1].Value}'.");
                if ((x = Regex.Match(msg, @"^no such function: (.+)$")).Success) return new SqlError(195, $"'{x.Groups[1].Value}' is not a recognized built-in function name.");
                if ((x = Regex.Match(msg, @"^table (.+) already exists$")).Success) return new SqlError(2714, $"There is already an object named '{x.Groups[1].Value.Trim('"')}' in the database.");
                if ((x = Regex.Match(msg, @"^UNIQUE constraint failed: ([^.]+)\.")).Success)
                    return new SqlError(2627, $"Violation of UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{x.Groups[1].Value}'.", 14);
                if ((x = Regex.Match(msg, @"^NOT NULL constraint failed: ([^.]+)\.(.+)$")).Success)
                    return new SqlError(515, $"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
                if (msg.StartsWith("Conversion failed") || msg.StartsWith("Error converting")) return new SqlError(245, msg);
                return new SqlError(50000, msg);
            }
            return new SqlError(50000, e.Message);
        }

        // ---------- statements ----------

        byte DoneTok(Scope s) => s.Depth > 0 || inRpc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken;

        void RunStatements(IList<TSqlStatement> list, Scope s)
        {
            foreach (var st in list) RunStatement(st, s);
        }

        void RunStatement(TSqlStatement st, Scope s)
        {
            switch (st)
            {
                case BeginEndBlockStatement b: RunStatements(b.StatementList.Statements, s); return;
                case IfStatement i:
                    if (Predicate(i.Predicate, s)) RunStatement(i.ThenStatement, s);
                    else if (i.ElseStatement != null) RunStatement(i.ElseStatement, s);
                    return;
                case DeclareVariableStatement d:
                    foreach (var e in d.Declarations)
                    {
                        string type = TypeText(e.DataType);
                        s.Vars[e.VariableName.Value] = new Variable { Type = type, Value = e.Value != null ? Coerce(Eval(e.Value, s), type) : null };
                    }
                    return;
                case SetVariableStatement sv:
                    {
                        var v = Lookup(sv.Variable.Name, s);
                        object value = Eval(sv.Expression, s);
                        if (sv.AssignmentKind == AssignmentKind.AddEquals && v.Value != null && value != null)
                            value = IsNumeric(v.Value) ? (object)(Convert.ToDouble(v.Value) + Convert.ToDouble(value)) : SqlFunctions.Str(v.Value) + SqlFunctions.Str(value);
                        v.Value = Coerce(value, v.Type);
                    }
                    return;
                case PredicateSetStatement ps:
                    if ((ps.Options & SetOptions.NoCount) != 0) noCount = ps.IsOn;
                    if ((ps.Options & SetOptions.FmtOnly) != 0) fmtOnly = ps.IsOn;
                    if ((ps.Options & SetOptions.NoBrowsetable) != 0) browse = ps.IsOn;
                    return;
                case SetOnOffStatement _: case SetTransactionIsolationLevelStatement _: case SetRowCountStatement _:
                case SetCommandStatement _: case SetTextSizeStatement _: case SaveTransactionStatement _:
                    return;
                case UseStatement u: ChangeDatabase(u.DatabaseName.Value); return;
                case InsertBulkStatement ib:
                    pendingBulk = (ib.To.BaseIdentifier.Value, ib.ColumnDefinitions.Select(c => c.Column.ColumnIdentifier.Value).ToList(),
                                   ib.Options.Any(o => o.OptionKind == BulkInsertOptionKind.KeepIdentity));
                    w.Done(DoneTok(s), 0, 0);
                    return;
                case ProcedureStatementBody p: StoreProcedure(p, s); return;
                case DropProcedureStatement dp: DropProcedures(dp, s); return;
                case ExecuteStatement ex: Execute(ex.ExecuteSpecification, s); return;
                case ReturnStatement r: throw new ReturnSignal(r.Expression == null ? 0 : Convert.ToInt32(Eval(r.Expression, s) ?? 0L));
                case PrintStatement pr: w.Message(0, 0, SqlFunctions.Str(Eval(pr.Expression, s)) ?? ""); return;
                case CreateDatabaseStatement cd:
                    catalogs.Create(cd.DatabaseName.Value);
                    w.Done(DoneTok(s), 0, 0);
                    return;
                case CreateSchemaStatement _: w.Done(DoneTok(s), 0, 0); return;   // names are kept without their schema
                case DropDatabaseStatement dd:
                    foreach (var db in dd.Databases)
                    {
                        if (dd.IsIfExists && catalogs.Find(db.Value) == null) continue;
                        if (db.Value.Equals(Database, StringComparison.OrdinalIgnoreCase))
                            throw new SqlError(3702, $"Cannot drop database \"{db.Value}\" because it is currently in use.");
                        if (attached.Remove(db.Value)) Exec("DETACH DATABASE " + Translator.Q(db.Value));
                        catalogs.Drop(db.Value);
                    }
                    w.Done(DoneTok(s), 0, 0);
                    return;
                case BackupDatabaseStatement bk: Backup(bk, s); return;
                case RestoreStatement rs: Restore(rs, s); return;
                case BeginTransactionStatement _: BeginTran(); return;
                case CommitTransactionStatement _: CommitTran(false); return;
                case RollbackTransactionStatement _: RollbackTran(); return;
                case SelectStatement sel when sel.Into == null && sel.QueryExpression is QuerySpecification q &&
                                              q.SelectElements.Count > 0 && q.SelectElements.All(e => e is SelectSetVariable):
                    AssignSelect(sel, q, s);
                    return;
                case SelectStatement _: case InsertStatement _: case UpdateStatement _: case DeleteStatement _:
                case CreateTableStatement _: case AlterTableAddTableElementStatement _: case AlterTableDropTableElementStatement _:
                case AlterTableAlterColumnStatement _: case DropTableStatement _: case DropViewStatement _: case CreateIndexStatement _:
                case TruncateTableStatement _: case CreateViewStatement _:
                    RunSql(NewTranslator().Statement(st), s, st is SelectStatement sel2 && sel2.Into == null || HasOutput(st),
                           st is InsertStatement ? (ushort)0xC3 : st is DeleteStatement ? (ushort)0xC4 : st is UpdateStatement ? (ushort)0xC5 :
                           st is SelectStatement ? (ushort)0xC1 : (ushort)0);
                    return;
            }
            throw new SqlError(40000, $"The SQL Server stand-in does not run {st.GetType().Name} statements.");
        }

        static bool HasOutput(TSqlStatement st) => st is InsertStatement i && i.InsertSpecification.OutputClause != null;

        Translator NewTranslator() => new Translator(Database, catalogs.Names, InsertColumns, TableColumns);

        /// <summary>For INSERT without a column list: the table's columns less its identity column, or null when it has none.</summary>
        List<string> InsertColumns(string db, string table)
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = $"SELECT sql FROM {Translator.Q(SchemaOf(db))}.sqlite_master WHERE type = 'table' AND name = $t COLLATE NOCASE";
            cmd.Parameters.AddWithValue("$t", table);
            if (!((cmd.ExecuteScalar() as string) ?? "").Contains("AUTOINCREMENT")) return null;
            return TableColumns(db, table).Where(c => !(c.key && c.type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase))).Select(c => c.name).ToList();
        }

        /// <summary>A table's columns in order with their declared types, and whether each is the primary key.</summary>
        List<(string name, string type, bool key)> TableColumns(string db, string table)
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = $"SELECT name, type, pk FROM pragma_table_info($t, '{SchemaOf(db)}')";
            cmd.Parameters.AddWithValue("$t", table);
            var cols = new List<(string, string, bool)>();
            using (var r = cmd.ExecuteReader())
                while (r.Read()) cols.Add((r.GetString(0), r.GetString(1), r.GetInt64(2) == 1));
            return cols;
        }

        /// <summary>The SQLite schema a catalog's tables stand in on this connection (main for the current one), attached when needed.</summary>
        string SchemaOf(string db)
        {
            string schema = db == null || db.Equals(Database, StringComparison.OrdinalIgnoreCase) ? "main" : db;
            EnsureAttached(new[] { db }.Where(x => x != null && schema != "main"));
            return schema;
        }

        void RunSql(Translation t, Scope s, bool query, ushort curCmd)
        {
            bool counted = curCmd == 0xC3 || curCmd == 0xC4 || curCmd == 0xC5;
            if (fmtOnly && !query) { w.Done(DoneTok(s), 0, 0); return; }   // SET FMTONLY ON: metadata only, nothing changes
            EnsureAttached(t.Databases);
            using var cmd = conn.CreateCommand();
            cmd.CommandText = t.Sql;
            Bind(cmd, t.Variables, s);
            using var r = cmd.ExecuteReader();
            long rows = 0;
            bool sentSet = false;
            do
            {
                if (r.FieldCount > 0 && query && !sentSet) { rows = SendResultSet(r, t.Hints, t.Names, fmtOnly); sentSet = true; }
                else while (r.Read()) { }
            } while (r.NextResult());
            if (!sentSet && counted) rows = r.RecordsAffected;
            lastRowCount = rows;
            bool withCount = (query || counted) && !noCount;
            w.Done(DoneTok(s), withCount ? TdsWriter.DoneCount : (ushort)0, withCount ? rows : 0, curCmd);
        }

        void AssignSelect(SelectStatement sel, QuerySpecification q, Scope s)
        {
            var t = NewTranslator().AssignmentSelect(sel, q);
            EnsureAttached(t.Databases);
            using var cmd = conn.CreateCommand();
            cmd.CommandText = t.Sql;
            Bind(cmd, t.Variables, s);
            long rows = 0;
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    rows++;
                    for (int i = 0; i < q.SelectElements.Count; i++)
                    {
                        var v = Lookup(((SelectSetVariable)q.SelectElements[i]).Variable.Name, s);
                        v.Value = Coerce(r.IsDBNull(i) ? null : r.GetValue(i), v.Type);
                    }
                }
            lastRowCount = rows;
        }

        object Eval(ScalarExpression e, Scope s)
        {
            if (e is VariableReference vr) return Lookup(vr.Name, s).Value;
            var t = NewTranslator().Expression(e);
            EnsureAttached(t.Databases);
            using var cmd = conn.CreateCommand();
            cmd.CommandText = t.Sql;
            Bind(cmd, t.Variables, s);
            object v = cmd.ExecuteScalar();
            return v is DBNull ? null : v;
        }

        bool Predicate(BooleanExpression b, Scope s)
        {
            var t = NewTranslator().Predicate(b);
            EnsureAttached(t.Databases);
            using var cmd = conn.CreateCommand();
            cmd.CommandText = t.Sql;
            Bind(cmd, t.Variables, s);
            return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
        }

        Variable Lookup(string name, Scope s)
        {
            if (s.Vars.TryGetValue(name, out var v)) return v;
            throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        }

        void Bind(SqliteCommand cmd, IEnumerable<string> names, Scope s)
        {
            foreach (var name in names)
            {
                object value;
                switch (name)
                {
                    case "@__rowcount": value = lastRowCount; break;
                    case "@__trancount": value = (long)tranCount; break;
                    case "@__version": value = Version; break;
                    case "@__spid": value = (long)spid; break;
                    case "@__error": value = 0L; break;
                    default: value = Lookup(name, s).Value; break;
                }
                cmd.Parameters.AddWithValue(name, ToSqlite(value));
            }
        }

        /// <summary>A value as SQLite stores it: integers, reals, text (dates as yyyy-MM-dd HH:mm:ss.fff), blobs.</summary>
        static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case bool b: return b ? 1L : 0L;
                case int i: return (long)i;
                case short sh: return (long)sh;
                case byte by: return (long)by;
                case decimal m: return (double)m;
                case float f: return (double)f;
                case DateTime d: return d.ToString(SqlFunctions.DateFormat, CultureInfo.InvariantCulture);
                case Guid g: return g.ToString().ToUpperInvariant();
                case TimeSpan ts: return ts.ToString();
                default: return v;
            }
        }

        static bool IsNumeric(object v) => v is long || v is int || v is double || v is decimal;

        static string TypeText(DataTypeReference t)
        {
            if (t == null) return null;
            string name = t.Name.BaseIdentifier.Value.ToLowerInvariant();
            if (t is ParameterizedDataTypeReference p && p.Parameters.Count > 0)
                name += "(" + string.Join(",", p.Parameters.Select(x => x is MaxLiteral ? "max" : x.Value)) + ")";
            return name;
        }

        /// <summary>A value put into a variable of the given T-SQL type, converted as SQL Server would.</summary>
        static object Coerce(object v, string type)
        {
            if (v == null || v is DBNull || type == null) return v is DBNull ? null : v;
            string b = type.Split('(')[0];
            var col = ColumnFor(type);
            if (col == null) return v;
            object r = ToColumnValue(v, col.Value.type, col.Value.scale, out bool ok);
            if (!ok) throw new SqlError(245, $"Conversion failed when converting the value '{SqlFunctions.Str(v)}' to data type {b}.");
            if (r is string str && type.Contains('(') && !type.Contains("max"))
            {
                int len = int.Parse(type.Substring(type.IndexOf('(') + 1).TrimEnd(')').Split(',')[0], CultureInfo.InvariantCulture);
                if (str.Length > len) r = str.Substring(0, len);
            }
            return r;
        }

        // ---------- procedures ----------

        static string BaseName(string name)
        {
            string last = name.Split('.').Last().Trim();
            return last.Trim('[', ']', '"');
        }

        void StoreProcedure(ProcedureStatementBody p, Scope s)
        {
            string name = p.ProcedureReference.Name.BaseIdentifier.Value;
            string text = string.Concat(Enumerable.Range(p.FirstTokenIndex, p.LastTokenIndex - p.FirstTokenIndex + 1).Select(i => p.ScriptTokenStream[i].Text));
            bool exists = LoadProcedureText(name) != null;
            if (p is CreateProcedureStatement && exists) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
            if (p is AlterProcedureStatement && !exists) throw new SqlError(208, $"Invalid object name '{name}'.");
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "INSERT OR REPLACE INTO __procedures (name, definition) VALUES ($n, $d)";
            cmd.Parameters.AddWithValue("$n", name);
            cmd.Parameters.AddWithValue("$d", text);
            cmd.ExecuteNonQuery();
            w.Done(DoneTok(s), 0, 0);
        }

        void DropProcedures(DropProcedureStatement dp, Scope s)
        {
            foreach (var o in dp.Objects)
            {
                using var cmd = conn.CreateCommand();
                cmd.CommandText = "DELETE FROM __procedures WHERE name = $n";
                cmd.Parameters.AddWithValue("$n", o.BaseIdentifier.Value);
                if (cmd.ExecuteNonQuery() == 0 && !dp.IsIfExists)
                    throw new SqlError(3701, $"Cannot drop the procedure '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.", 11);
            }
            w.Done(DoneTok(s), 0, 0);
        }

        string LoadProcedureText(string name)
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT definition FROM __procedures WHERE name = $n";
            cmd.Parameters.AddWithValue("$n", name);
            return cmd.ExecuteScalar() as string;
        }

        void Execute(ExecuteSpecification spec, Scope s)
        {
            if (spec.ExecutableEntity is ExecutableStringList sl)
            {
                string text = string.Concat(sl.Strings.Select(x => SqlFunctions.Str(Eval(x, s))));
                var script = Translator.Parse(text);
                var inner = new Scope { Depth = s.Depth };
                foreach (var batch in script.Batches) RunStatements(batch.Statements, inner);
                return;
            }
            var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
            string name = pr.ProcedureReference.ProcedureReference != null
                ? pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value
                : BaseName(SqlFunctions.Str(Lookup(pr.ProcedureReference.ProcedureVariable.Name, s).Value));
            var args = pr.Parameters.Select(p => new Argument
            {
                Name = p.Variable?.Name,
                Value = p.ParameterValue is DefaultLiteral ? null : Eval(p.ParameterValue, s),
                Output = p.IsOutput
            }).ToList();
            int status = CallProcedure(name, args, s.Depth);
            for (int i = 0; i < args.Count; i++)
                if (args[i].Output && pr.Parameters[i].ParameterValue is VariableReference target)
                {
                    var v = Lookup(target.Name, s);
                    v.Value = Coerce(args[i].Result, v.Type);
                }
            if (spec.Variable != null) Lookup(spec.Variable.Name, s).Value = (long)status;
            w.Done(TdsWriter.DoneProcToken, 0, 0);
        }

        /// <summary>Runs a stored procedure (or sp_executesql / sp_helptext); returns its return status and leaves output values in the arguments.</summary>
        int CallProcedure(string name, List<Argument> args, int depth)
        {
            var scope = new Scope { Depth = depth + 1 };
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                if (args.Count == 0 || !(args[0].Value is string stmt))
                    throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
                foreach (var a in args.Skip(2))
                    if (a.Name != null) scope.Vars[a.Name] = new Variable { Type = null, Value = a.Value };
                var script = Translator.Parse(stmt);
                var saved = (noCount, fmtOnly, browse);   // SET options made inside dynamic SQL end with it
                try { foreach (var batch in script.Batches) RunStatements(batch.Statements, scope); }
                catch (ReturnSignal) { }
                finally { (noCount, fmtOnly, browse) = saved; }
                foreach (var a in args.Skip(2)) if (a.Output && a.Name != null) a.Result = scope.Vars[a.Name].Value;
                return 0;
            }
            if (name.Equals("sp_helptext", StringComparison.OrdinalIgnoreCase))
            {
                string obj = args.Count > 0 ? BaseName(SqlFunctions.Str(args[0].Value) ?? "") : "";
                string def = LoadProcedureText(obj) ?? throw new SqlError(15009, $"The object '{obj}' does not exist in database '{Database}' or is invalid for this operation.");
                var lines = Regex.Split(def, "(?<=\n)").Where(l => l.Length > 0).ToList();
                var col = new ColumnInfo { Name = "Text", Type = ColType.NVarChar };
                w.ColMetadata(new[] { col });
                foreach (var l in lines) w.Row(new[] { col }, new object[] { l });
                w.Done(TdsWriter.DoneInProcToken, TdsWriter.DoneCount, lines.Count, 0xC1);
                return 0;
            }

            if (name.StartsWith("sp_tablecollations", StringComparison.OrdinalIgnoreCase))
            {
                // SqlBulkCopy asks for the collation of each column of the target table
                string table = args.Count > 0 ? BaseName(SqlFunctions.Str(args[0].Value) ?? "") : "";
                var cols = new[] { new ColumnInfo { Name = "colid", Type = ColType.Int }, new ColumnInfo { Name = "name", Type = ColType.NVarChar },
                                   new ColumnInfo { Name = "tds_collation", Type = ColType.VarBinary }, new ColumnInfo { Name = "collation_name", Type = ColType.NVarChar } };
                var rows = new List<object[]>();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT cid + 1, name FROM pragma_table_info($t)";
                    cmd.Parameters.AddWithValue("$t", table);
                    using var r = cmd.ExecuteReader();
                    while (r.Read()) rows.Add(new object[] { r.GetInt64(0), r.GetString(1), null, null });
                }
                w.ColMetadata(cols);
                foreach (var row in rows) w.Row(cols, row);
                w.Done(TdsWriter.DoneInProcToken, TdsWriter.DoneCount, rows.Count, 0xC1);
                return 0;
            }

            string text = LoadProcedureText(name) ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
            ProcedureStatementBodyBase body;
            lock (procCache)
                if (!procCache.TryGetValue(text, out body))
                    procCache[text] = body = (ProcedureStatementBodyBase)Translator.Parse(text).Batches[0].Statements[0];

            var parameters = body.Parameters;
            for (int i = 0; i < parameters.Count; i++)
            {
                var p = parameters[i];
                string pname = p.VariableName.Value;
                var arg = args.FirstOrDefault(a => a.Name != null && a.Name.Equals(pname, StringComparison.OrdinalIgnoreCase))
                          ?? (i < args.Count && args[i].Name == null ? args[i] : null);
                string type = TypeText(p.DataType);
                object value;
                if (arg != null) value = arg.Value;
                else if (p.Value != null) value = p.Value is NullLiteral ? null : Eval(p.Value, scope);
                else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pname}', which was not supplied.");
                scope.Vars[pname] = new Variable { Type = type, Value = Coerce(value, type) };
            }
            foreach (var a in args.Where(a => a.Name != null))
                if (!parameters.Any(p => p.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, $"{a.Name} is not a parameter for procedure {name}.");
            if (args.Count(a => a.Name == null) > parameters.Count)
                throw new SqlError(8144, $"Procedure or function {name} has too many arguments specified.");

            int status = 0;
            bool savedNoCount = noCount;   // SET options made inside a procedure end with it
            try { RunStatements(body.StatementList?.Statements ?? (IList<TSqlStatement>)new List<TSqlStatement>(), scope); }
            catch (ReturnSignal r) { status = r.Value; }
            finally { noCount = savedNoCount; }
            for (int i = 0; i < parameters.Count; i++)
            {
                string pname = parameters[i].VariableName.Value;
                var arg = args.FirstOrDefault(a => a.Name != null && a.Name.Equals(pname, StringComparison.OrdinalIgnoreCase))
                          ?? (i < args.Count && args[i].Name == null ? args[i] : null);
                if (arg != null && arg.Output) arg.Result = scope.Vars[pname].Value;
            }
            return status;
        }

        // ---------- databases, backups, transactions ----------

        void ChangeDatabase(string name)
        {
            string real = catalogs.Find(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            if (real == Database) return;
            if (tranCount > 0) throw new SqlError(3902, "The SQL Server stand-in does not change the database inside a transaction.");
            string old = Database;
            SwitchConnection(real);
            w.EnvChange(1, real, old);
            w.Message(5701, 0, $"Changed database context to '{real}'.");
        }

        void SwitchConnection(string real)
        {
            conn.Dispose();
            attached.Clear();
            OpenConnection(real);
            Database = real;
        }

        void EnsureAttached(IEnumerable<string> databases)
        {
            foreach (var db in databases)
            {
                if (db.Equals(Database, StringComparison.OrdinalIgnoreCase) || attached.Contains(db)) continue;
                string real = catalogs.Find(db) ?? throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
                using var cmd = conn.CreateCommand();
                cmd.CommandText = "ATTACH DATABASE $p AS " + Translator.Q(db);
                cmd.Parameters.AddWithValue("$p", catalogs.PathOf(real));
                cmd.ExecuteNonQuery();
                attached.Add(db);
            }
        }

        string DatabaseArg(IdentifierOrValueExpression e, Scope s) =>
            e.Identifier != null ? e.Identifier.Value : SqlFunctions.Str(Eval(e.ValueExpression, s));

        void Backup(BackupDatabaseStatement bk, Scope s)
        {
            string name = DatabaseArg(bk.DatabaseName, s);
            string real = catalogs.Find(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            if (bk.Devices.Count == 0 || bk.Devices[0].PhysicalDevice == null)
                throw new SqlError(3206, "The SQL Server stand-in backs up to DISK = 'path' only.");
            string path = SqlFunctions.Str(Eval(bk.Devices[0].PhysicalDevice, s));
            catalogs.Backup(real, path);
            w.Message(3014, 0, $"BACKUP DATABASE successfully processed database '{real}' to '{path}'.");
            w.Done(DoneTok(s), 0, 0);
        }

        void Restore(RestoreStatement rs, Scope s)
        {
            if (rs.Kind != RestoreStatementKind.Database)
                throw new SqlError(3013, $"The SQL Server stand-in does not support RESTORE {rs.Kind}.");
            string name = DatabaseArg(rs.DatabaseName, s);
            if (name.Equals(Database, StringComparison.OrdinalIgnoreCase))
                throw new SqlError(3102, $"RESTORE cannot process database '{name}' because it is in use by this session. It is recommended that the master database be used when performing this operation.");
            string path = SqlFunctions.Str(Eval(rs.Devices[0].PhysicalDevice, s));
            catalogs.Restore(name, path);
            w.Message(3014, 0, $"RESTORE DATABASE successfully processed database '{name}' from '{path}'.");
            w.Done(DoneTok(s), 0, 0);
        }

        void Exec(string sql)
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        void BeginTran()
        {
            if (tranCount == 0)
            {
                Exec("BEGIN IMMEDIATE");
                tranId = Interlocked.Increment(ref nextTransaction);
                w.EnvChangeBytes(8, BitConverter.GetBytes(tranId), new byte[0]);
            }
            tranCount++;
        }

        void CommitTran(bool all)
        {
            if (tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = all ? 0 : tranCount - 1;
            if (tranCount == 0)
            {
                Exec("COMMIT");
                w.EnvChangeBytes(9, new byte[0], BitConverter.GetBytes(tranId));
            }
        }

        void RollbackTran()
        {
            if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = 0;
            Exec("ROLLBACK");
            w.EnvChangeBytes(10, new byte[0], BitConverter.GetBytes(tranId));
        }

        // ---------- result sets ----------

        static readonly HashSet<string> Weak = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "", "INTEGER", "REAL", "TEXT", "BLOB" };

        long SendResultSet(SqliteDataReader r, List<string> hints, List<string> names, bool metadataOnly = false)
        {
            int n = r.FieldCount;
            var rows = new List<object[]>();
            var decl = new string[n];
            var identity = new bool[n];
            var key = new bool[n];
            var baseTable = new string[n];
            var baseColumn = new string[n];
            bool first = true;
            DeclaredTypes(r, decl, identity, key, baseTable, baseColumn);
            while (!metadataOnly && r.Read())
            {
                if (first) { for (int i = 0; i < n; i++) decl[i] ??= SafeTypeName(r, i); first = false; }
                var vals = new object[n];
                for (int i = 0; i < n; i++) vals[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                rows.Add(vals);
            }
            if (first) for (int i = 0; i < n; i++) decl[i] ??= SafeTypeName(r, i);

            var cols = new List<ColumnInfo>();
            var outRows = rows.Select(_ => new object[n]).ToList();
            for (int i = 0; i < n; i++)
            {
                string hint = hints != null && hints.Count == n ? hints[i] : null;
                string type = hint ?? (Weak.Contains(decl[i]) ? null : decl[i]);
                var col = new ColumnInfo { Name = names != null && names.Count == n ? names[i] : r.GetName(i), Identity = identity[i] };
                var mapped = type == null ? null : ColumnFor(type);
                if (mapped == null) mapped = Infer(rows.Select(x => x[i]), decl[i]);
                col.Type = mapped.Value.type;
                col.Scale = mapped.Value.scale;
                if (col.Type == ColType.Decimal && (type == null || !type.Contains(',')))
                    col.Scale = (byte)Math.Min(10, rows.Select(x => x[i]).Where(v => v != null).Select(ScaleOf).DefaultIfEmpty(0).Max());
                if (col.Type == ColType.Int && rows.Any(x => x[i] is long l && (l > int.MaxValue || l < int.MinValue))) col.Type = ColType.BigInt;
                bool ok = true;
                for (int k = 0; k < rows.Count && ok; k++) { outRows[k][i] = ToColumnValue(rows[k][i], col.Type, col.Scale, out ok); }
                if (!ok)
                {
                    col.Type = ColType.NVarChar;
                    for (int k = 0; k < rows.Count; k++) outRows[k][i] = ToColumnValue(rows[k][i], col.Type, 0, out _);
                }
                col.Long = col.Type == ColType.NVarChar ? outRows.Any(x => x[i] is string s && s.Length > 4000) || (type != null && IsMaxType(type))
                         : col.Type == ColType.VarBinary && (outRows.Any(x => x[i] is byte[] b && b.Length > 8000) || (type != null && IsMaxType(type)));
                cols.Add(col);
            }
            w.ColMetadata(cols);
            if (browse)
            {
                var tables = baseTable.Where(t => t != null).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                var index = baseTable.Select(t => t == null ? 0 : tables.FindIndex(x => x.Equals(t, StringComparison.OrdinalIgnoreCase)) + 1).ToArray();
                w.BrowseInfo(tables, cols, index, key, baseColumn);
            }
            foreach (var row in outRows) w.Row(cols, row);
            return rows.Count;
        }

        /// <summary>A text or binary type declared without a length (nvarchar(max) is stored so) or as (max).</summary>
        static bool IsMaxType(string type)
        {
            string t = type.ToLowerInvariant();
            return t.EndsWith("(max)") || t.StartsWith("text") || t.StartsWith("ntext") || t.StartsWith("image") || t.StartsWith("xml") ||
                   (!t.Contains('(') && (t.StartsWith("varchar") || t.StartsWith("nvarchar") || t.StartsWith("varbinary")));
        }

        /// <summary>The full declared type (e.g. DECIMAL(10,2), NVARCHAR(40)) and the identity flag of columns taken straight from a table.</summary>
        void DeclaredTypes(SqliteDataReader r, string[] decl, bool[] identity, bool[] key, string[] baseTable, string[] baseColumn)
        {
            System.Data.DataTable schema;
            try { schema = r.GetSchemaTable(); } catch { return; }
            for (int i = 0; i < decl.Length && i < schema.Rows.Count; i++)
            {
                var row = schema.Rows[i];
                string db = row["BaseCatalogName"] as string, table = row["BaseTableName"] as string, column = row["BaseColumnName"] as string;
                if (string.IsNullOrEmpty(table) || string.IsNullOrEmpty(column)) continue;
                if (SQLitePCL.raw.sqlite3_table_column_metadata(conn.Handle, string.IsNullOrEmpty(db) ? "main" : db, table, column,
                        out string type, out _, out _, out int primaryKey, out int autoInc) == 0)
                {
                    if (!string.IsNullOrEmpty(type)) decl[i] = type;
                    identity[i] = autoInc != 0;
                    key[i] = primaryKey != 0;
                    baseTable[i] = table;
                    baseColumn[i] = column;
                }
            }
        }

        static string SafeTypeName(SqliteDataReader r, int i)
        {
            try { return r.GetDataTypeName(i) ?? ""; } catch { return ""; }
        }

        static int ScaleOf(object v)
        {
            decimal d;
            if (v is double x) { try { d = (decimal)x; } catch { return 0; } }
            else if (v is string s) { if (!decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return 0; }
            else return 0;
            return (decimal.GetBits(d)[3] >> 16) & 0xFF;
        }

        /// <summary>The TDS column type for a T-SQL type name; null when the name says nothing.</summary>
        static (ColType type, byte scale)? ColumnFor(string type)
        {
            string t = type.ToLowerInvariant();
            string b = t.Split('(')[0].Trim();
            byte scale = 0;
            if (t.Contains(',')) byte.TryParse(t.Substring(t.IndexOf(',') + 1).TrimEnd(')').Trim(), out scale);
            switch (b)
            {
                case "int": case "integer": return (ColType.Int, 0);
                case "bigint": return (ColType.BigInt, 0);
                case "smallint": return (ColType.SmallInt, 0);
                case "tinyint": return (ColType.TinyInt, 0);
                case "bit": return (ColType.Bit, 0);
                case "decimal": case "numeric": return (ColType.Decimal, scale);
                case "money": case "smallmoney": return (ColType.Money, 4);
                case "float": case "real": case "double": return (ColType.Float, 0);
                case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return (ColType.DateTime, 0);
                case "date": return (ColType.Date, 0);
                case "uniqueidentifier": return (ColType.Guid, 0);
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": case "blob": return (ColType.VarBinary, 0);
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "xml": case "sysname": case "time":
                    return (ColType.NVarChar, 0);
            }
            return null;
        }

        static (ColType type, byte scale) Infer(IEnumerable<object> values, string decl)
        {
            var present = values.Where(v => v != null).ToList();
            if (present.Count == 0)
                return decl.ToUpperInvariant() switch { "INTEGER" => (ColType.Int, 0), "REAL" => (ColType.Float, 0), _ => (ColType.NVarChar, 0) };
            if (present.All(v => v is long)) return (ColType.Int, 0);
            if (present.All(v => v is long || v is double)) return (ColType.Float, 0);
            if (present.All(v => v is byte[])) return (ColType.VarBinary, 0);
            return (ColType.NVarChar, 0);
        }

        /// <summary>Converts a stored value to the .NET type the writer sends for the column type; ok is false when it does not fit.</summary>
        static object ToColumnValue(object v, ColType type, byte scale, out bool ok)
        {
            ok = true;
            if (v == null || v is DBNull) return null;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                switch (type)
                {
                    case ColType.TinyInt: case ColType.SmallInt: case ColType.Int: case ColType.BigInt:
                        if (v is long || v is int || v is short || v is byte) return Convert.ToInt64(v);
                        if (v is bool bo) return bo ? 1L : 0L;
                        if (v is double d && d == Math.Floor(d)) return (long)d;
                        if (v is decimal m && m == Math.Floor(m)) return (long)m;
                        if (v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, inv, out long l)) return l;
                        break;
                    case ColType.Bit:
                        if (v is bool) return v;
                        if (IsNumeric(v)) return Convert.ToDouble(v) != 0;
                        if (v is string sb)
                        {
                            sb = sb.Trim();
                            if (sb == "1" || sb.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                            if (sb == "0" || sb.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                        }
                        break;
                    case ColType.Float:
                        if (IsNumeric(v)) return Convert.ToDouble(v, inv);
                        if (v is string sf && double.TryParse(sf, NumberStyles.Float, inv, out double df)) return df;
                        break;
                    case ColType.Decimal: case ColType.Money:
                        if (v is double dd) return (decimal)dd;
                        if (IsNumeric(v)) return Convert.ToDecimal(v, inv);
                        if (v is string sd && decimal.TryParse(sd, NumberStyles.Float, inv, out decimal md)) return md;
                        break;
                    case ColType.DateTime: case ColType.Date:
                        if (v is DateTime) return v;
                        if (v is string st) return SqlFunctions.ToDate(st);
                        break;
                    case ColType.Guid:
                        if (v is Guid) return v;
                        if (v is string sg && Guid.TryParse(sg, out Guid g)) return g;
                        if (v is byte[] bg && bg.Length == 16) return new Guid(bg);
                        break;
                    case ColType.NVarChar:
                        return SqlFunctions.Str(v);
                    case ColType.VarBinary:
                        if (v is byte[]) return v;
                        break;
                }
            }
            catch (Exception) { }
            ok = false;
            return null;
        }
    }
}
