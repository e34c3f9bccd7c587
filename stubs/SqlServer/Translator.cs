// Stands in for SQL Server: turns the T-SQL the program sends (parsed with ScriptDom) into
// SQLite SQL. Only the constructs the program uses are translated: TOP n, GETDATE(), ISNULL,
// CONVERT/CAST, LEN, LEFT/RIGHT, DATEADD/DATEDIFF/DATEPART, SCOPE_IDENTITY()/@@IDENTITY,
// string '+', [brackets], dbo. and db.. prefixes, WITH (NOLOCK), OUTPUT INSERTED, INSERT without
// a column list on identity tables, CREATE/ALTER/DROP TABLE, CREATE INDEX/VIEW, TRUNCATE,
// SELECT INTO, the catalog views sys.databases/sysdatabases, sys.objects, syscolumns,
// INFORMATION_SCHEMA.TABLES/COLUMNS, OBJECT_ID(), and string literals inserted into datetime columns (stored
// as dates are).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>An error reported to the client as an ERROR token.</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;
        public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
    }

    sealed class Translation
    {
        public string Sql;
        public List<string> Hints;                 // T-SQL type of each selected column where the expression tells it
        public List<string> Names;                 // column names where the select list gives them ("" for an unnamed expression)
        public HashSet<string> Databases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public HashSet<string> Variables = new HashSet<string>();   // variables (lower case, with @) the SQL uses
    }

    sealed class Translator
    {
        readonly string currentDb;
        readonly Func<IEnumerable<string>> catalogNames;
        readonly Func<string, string, List<string>> insertColumns;   // (db or null, table) -> columns without the identity column
        readonly Func<string, string, List<(string name, string type, bool key)>> tableColumns;   // (db or null, table) -> columns and declared types
        readonly HashSet<TSqlFragment> dateLiterals = new HashSet<TSqlFragment>();   // string literals going into datetime columns
        readonly Dictionary<int, List<TSqlFragment>> rewrites = new Dictionary<int, List<TSqlFragment>>();
        readonly HashSet<TSqlFragment> active = new HashSet<TSqlFragment>();
        IList<TSqlParserToken> tokens;
        HashSet<string> dbs, vars;

        public Translator(string currentDb, Func<IEnumerable<string>> catalogNames, Func<string, string, List<string>> insertColumns,
                          Func<string, string, List<(string name, string type, bool key)>> tableColumns)
        {
            this.currentDb = currentDb; this.catalogNames = catalogNames; this.insertColumns = insertColumns; this.tableColumns = tableColumns;
        }

        public static TSqlScript Parse(string sql)
        {
            var parser = new TSql160Parser(true);
            var fragment = parser.Parse(new StringReader(sql), out IList<ParseError> errors);
            if (errors.Count > 0)
                throw new SqlError(102, errors[0].Message.StartsWith("Incorrect syntax") ? errors[0].Message : "Incorrect syntax: " + errors[0].Message, 15);
            return (TSqlScript)fragment;
        }

        // ---------- entry points ----------

        public Translation Statement(TSqlStatement st)
        {
            var t = new Translation();
            Prepare(st, t);
            switch (st)
            {
                case CreateTableStatement c: t.Sql = CreateTable(c); break;
                case AlterTableAddTableElementStatement a:
                    t.Sql = string.Join(";\n", a.Definition.ColumnDefinitions.Select(c =>
                        "ALTER TABLE " + Name(a.SchemaObjectName) + " ADD COLUMN " + ColumnDef(c, out _, true)));
                    if (t.Sql.Length == 0) t.Sql = "SELECT 1 WHERE 0";   // constraints only: nothing to do in SQLite
                    break;
                case AlterTableDropTableElementStatement dr:
                    t.Sql = string.Join(";\n", dr.AlterTableDropTableElements.Where(e => e.TableElementType == TableElementType.Column)
                        .Select(e => "ALTER TABLE " + Name(dr.SchemaObjectName) + " DROP COLUMN " + Q(e.Name.Value)));
                    if (t.Sql.Length == 0) t.Sql = "SELECT 1 WHERE 0";
                    break;
                case AlterTableAlterColumnStatement _: t.Sql = "SELECT 1 WHERE 0"; break;   // SQLite columns take any type
                case DropTableStatement d:
                    t.Sql = string.Join(";\n", d.Objects.Select(o => "DROP TABLE " + (d.IsIfExists ? "IF EXISTS " : "") + Name(o)));
                    break;
                case DropViewStatement dv:
                    t.Sql = string.Join(";\n", dv.Objects.Select(o => "DROP VIEW " + (dv.IsIfExists ? "IF EXISTS " : "") + Name(o)));
                    break;
                case CreateIndexStatement ci:
                    t.Sql = "CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + Q(ci.Name.Value) + " ON " + Name(ci.OnName) + " (" +
                            string.Join(", ", ci.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value) +
                                (c.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")";
                    break;
                case TruncateTableStatement tr:
                    t.Sql = "DELETE FROM " + Name(tr.TableName) + ";\nDELETE FROM sqlite_sequence WHERE name = '" +
                            tr.TableName.BaseIdentifier.Value.Replace("'", "''") + "' COLLATE NOCASE";
                    break;
                case CreateViewStatement v:
                    t.Sql = "CREATE VIEW " + Name(v.SchemaObjectName) + " AS " + Render(v.SelectStatement);
                    break;
                case SelectStatement s when s.Into != null:
                    {
                        int into = s.Into.FirstTokenIndex - 1;
                        while (tokens[into].TokenType != TSqlTokenType.Into) into--;
                        t.Sql = "CREATE TABLE " + Name(s.Into) + " AS " + Render(s.QueryExpression.FirstTokenIndex, into - 1) +
                                " " + Render(s.Into.LastTokenIndex + 1, s.LastTokenIndex);
                    }
                    break;
                case SelectStatement s:
                    t.Sql = Render(s);
                    t.Hints = Hints(s.QueryExpression);
                    t.Names = Names(s.QueryExpression);
                    break;
                default:
                    t.Sql = Render(st);
                    break;
            }
            return t;
        }

        public Translation Expression(ScalarExpression e)
        {
            var t = new Translation();
            Prepare(e, t);
            t.Sql = "SELECT " + Render(e);
            t.Hints = new List<string> { Hint(e) };
            return t;
        }

        public Translation Predicate(BooleanExpression b)
        {
            var t = new Translation();
            Prepare(b, t);
            t.Sql = "SELECT CASE WHEN " + Render(b) + " THEN 1 ELSE 0 END";
            return t;
        }

        /// <summary>An assignment SELECT (SELECT @a = x, @b = y FROM ...) run as a plain SELECT of the values.</summary>
        public Translation AssignmentSelect(SelectStatement s, QuerySpecification q)
        {
            var t = new Translation();
            Prepare(s, t);
            var sb = new StringBuilder("SELECT ");
            sb.Append(string.Join(", ", q.SelectElements.Cast<SelectSetVariable>().Select(v => Render(v.Expression))));
            int after = q.SelectElements.Last().LastTokenIndex + 1;
            sb.Append(' ').Append(Render(after, q.LastTokenIndex));
            if (q.TopRowFilter != null) sb.Append(" LIMIT ").Append(Render(q.TopRowFilter.Expression));
            t.Sql = sb.ToString();
            return t;
        }

        void Prepare(TSqlFragment root, Translation t)
        {
            tokens = root.ScriptTokenStream;
            dbs = t.Databases;
            vars = t.Variables;
            rewrites.Clear();
            root.Accept(new Collector(this));
        }

        void Register(TSqlFragment f)
        {
            if (f.FirstTokenIndex < 0) return;
            if (!rewrites.TryGetValue(f.FirstTokenIndex, out var list)) rewrites[f.FirstTokenIndex] = list = new List<TSqlFragment>();
            list.Add(f);
        }

        static readonly HashSet<string> RewrittenFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "GETDATE", "SYSDATETIME", "GETUTCDATE", "ISNULL", "LEN", "SCOPE_IDENTITY", "DATEADD", "DATEDIFF", "DATEPART",
            "DATENAME", "OBJECT_ID", "DB_NAME", "DB_ID", "IDENT_CURRENT", "OBJECT_DEFINITION"
        };

        sealed class Collector : TSqlFragmentVisitor
        {
            readonly Translator t;
            public Collector(Translator t) { this.t = t; }
            public override void Visit(FunctionCall node) { if (node.CallTarget != null || RewrittenFunctions.Contains(node.FunctionName.Value)) t.Register(node); }
            public override void Visit(ConvertCall node) => t.Register(node);
            public override void Visit(CastCall node) => t.Register(node);
            public override void Visit(LeftFunctionCall node) => t.Register(node);
            public override void Visit(RightFunctionCall node) => t.Register(node);
            public override void Visit(IIfCall node) => t.Register(node);
            public override void Visit(GlobalVariableExpression node) => t.Register(node);
            public override void Visit(ParameterlessCall node) => t.Register(node);
            public override void Visit(BinaryExpression node) { if (node.BinaryExpressionType == BinaryExpressionType.Add) t.Register(node); }
            public override void Visit(QuerySpecification node) { if (node.TopRowFilter != null) t.Register(node); }
            public override void Visit(SchemaObjectName node) => t.Register(node);
            public override void Visit(NamedTableReference node) { if (node.TableHints.Count > 0) t.Register(node); }
            public override void Visit(InsertSpecification node) => t.Register(node);
            public override void Visit(DeleteSpecification node) => t.Register(node);
            public override void Visit(AssignmentSetClause node) { if (node.Column?.MultiPartIdentifier?.Count > 1) t.Register(node); }
        }

        // ---------- rendering ----------

        string Render(TSqlFragment f) => f == null ? "" : Render(f.FirstTokenIndex, f.LastTokenIndex);

        string Render(int first, int last)
        {
            var sb = new StringBuilder();
            for (int i = first; i <= last;)
            {
                TSqlFragment best = null;
                if (rewrites.TryGetValue(i, out var list))
                    foreach (var f in list)
                        if (!active.Contains(f) && f.LastTokenIndex <= last && (best == null || f.LastTokenIndex > best.LastTokenIndex)) best = f;
                if (best != null)
                {
                    active.Add(best);
                    string text = Rewrite(best);
                    active.Remove(best);
                    if (text != null) { sb.Append(text); i = best.LastTokenIndex + 1; continue; }
                }
                sb.Append(TokenText(tokens[i]));
                i++;
            }
            return sb.ToString();
        }

        string TokenText(TSqlParserToken tok)
        {
            string s = tok.Text;
            switch (tok.TokenType)
            {
                case TSqlTokenType.QuotedIdentifier:
                    return s[0] == '[' ? Q(s.Substring(1, s.Length - 2).Replace("]]", "]")) : s;
                case TSqlTokenType.UnicodeStringLiteral: return s.Substring(1);
                case TSqlTokenType.Variable: vars.Add(s.ToLowerInvariant()); return s.ToLowerInvariant();
                case TSqlTokenType.SingleLineComment: case TSqlTokenType.MultilineComment: return " ";
                case TSqlTokenType.Identifier: return s.StartsWith("#") ? Q(s) : s;
                default: return s;
            }
        }

        public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        /// <summary>A table name: schema dropped, another catalog kept as an attached database.</summary>
        string Name(SchemaObjectName n)
        {
            string db = n.DatabaseIdentifier?.Value;
            if (db != null && !db.Equals(currentDb, StringComparison.OrdinalIgnoreCase)) { dbs.Add(db); return Q(db) + "." + Q(n.BaseIdentifier.Value); }
            return Q(n.BaseIdentifier.Value);
        }

        string Rewrite(TSqlFragment f)
        {
            switch (f)
            {
                case SchemaObjectName n: return CatalogView(n) ?? Name(n);
                case NamedTableReference tr:
                    return Render(tr.SchemaObject) + (tr.Alias != null ? " " + Q(tr.Alias.Value) : "");
                case FunctionCall fc: return Function(fc);
                case ConvertCall cc:
                    return "tsql_convert(" + Lit(TypeName(cc.DataType)) + ", " + Render(cc.Parameter) + (cc.Style != null ? ", " + Render(cc.Style) : "") + ")";
                case CastCall ca: return "tsql_convert(" + Lit(TypeName(ca.DataType)) + ", " + Render(ca.Parameter) + ")";
                case StringLiteral s when dateLiterals.Contains(s): return "tsql_convert('datetime', " + Render(s) + ")";
                case LeftFunctionCall l: return "substr(" + Render(l.Parameters[0]) + ", 1, " + Render(l.Parameters[1]) + ")";
                case RightFunctionCall r: return "tsql_right(" + Render(r.Parameters[0]) + ", " + Render(r.Parameters[1]) + ")";
                case IIfCall ii: return "CASE WHEN " + Render(ii.Predicate) + " THEN " + Render(ii.ThenExpression) + " ELSE " + Render(ii.ElseExpression) + " END";
                case GlobalVariableExpression g:
                    switch (g.Name.ToUpperInvariant())
                    {
                        case "@@IDENTITY": return "last_insert_rowid()";
                        default: vars.Add("@__" + g.Name.Substring(2).ToLowerInvariant()); return "@__" + g.Name.Substring(2).ToLowerInvariant();   // @@ROWCOUNT, @@TRANCOUNT, @@VERSION, @@SPID, @@ERROR: bound by the executor
                    }
                case ParameterlessCall pc:
                    return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "getdate()" : "'dbo'";
                case BinaryExpression b:
                    {
                        string l = Render(b.FirstExpression), r = Render(b.SecondExpression);
                        if (b.FirstExpression is StringLiteral || b.SecondExpression is StringLiteral) return "(" + l + " || " + r + ")";
                        return "tsql_add(" + l + ", " + r + ")";
                    }
                case QuerySpecification q:
                    {
                        var top = q.TopRowFilter;
                        return Render(q.FirstTokenIndex, top.FirstTokenIndex - 1) + " " + Render(top.LastTokenIndex + 1, q.LastTokenIndex) +
                               " LIMIT " + Render(top.Expression);
                    }
                case InsertSpecification ins: return Insert(ins);
                case AssignmentSetClause set:
                    // SQLite takes only the bare column name in SET (T-SQL allows UPDATE T SET T.col = ...)
                    return Q(set.Column.MultiPartIdentifier.Identifiers.Last().Value) + " " + Render(set.Column.LastTokenIndex + 1, set.LastTokenIndex);
                case DeleteSpecification del:
                    {
                        // T-SQL lets FROM be left out: DELETE t WHERE ...
                        return "DELETE FROM " + Render(del.Target) + " " + Render(del.Target.LastTokenIndex + 1, del.LastTokenIndex);
                    }
            }
            return null;
        }

        string Insert(InsertSpecification ins)
        {
            var sb = new StringBuilder("INSERT INTO ");
            sb.Append(Render(ins.Target));
            int from = ins.Target.LastTokenIndex + 1;
            List<string> cols = null;
            if (ins.Columns.Count == 0 && ins.Target is NamedTableReference nt)
            {
                cols = insertColumns(nt.SchemaObject.DatabaseIdentifier?.Value, nt.SchemaObject.BaseIdentifier.Value);
                if (cols != null) sb.Append(" (").Append(string.Join(", ", cols.Select(Q))).Append(')');
            }
            if (ins.InsertSource is ValuesInsertSource values && ins.Target is NamedTableReference target)
            {
                // SQL Server converts a string going into a datetime column: such a literal is stored as a date is
                var types = tableColumns(target.SchemaObject.DatabaseIdentifier?.Value, target.SchemaObject.BaseIdentifier.Value);
                cols = ins.Columns.Count > 0 ? ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList() : cols ?? types.Select(c => c.name).ToList();
                var dates = new HashSet<string>(types.Where(c => IsDateType(c.type)).Select(c => c.name), StringComparer.OrdinalIgnoreCase);
                foreach (var row in values.RowValues)
                    for (int i = 0; i < row.ColumnValues.Count && i < cols.Count; i++)
                        if (row.ColumnValues[i] is StringLiteral s && dates.Contains(cols[i]) && dateLiterals.Add(s)) Register(s);
            }
            var output = ins.OutputClause;
            if (output != null)
            {
                sb.Append(' ').Append(Render(from, output.FirstTokenIndex - 1)).Append(' ').Append(Render(output.LastTokenIndex + 1, ins.LastTokenIndex));
                sb.Append(" RETURNING ").Append(string.Join(", ", output.SelectColumns.Select(OutputColumn)));
            }
            else sb.Append(' ').Append(Render(from, ins.LastTokenIndex));
            return sb.ToString();
        }

        string OutputColumn(SelectElement e)
        {
            if (e is SelectScalarExpression s && s.Expression is ColumnReferenceExpression c && c.MultiPartIdentifier != null)
                return Q(c.MultiPartIdentifier.Identifiers.Last().Value) + (s.ColumnName != null ? " AS " + Q(s.ColumnName.Value) : "");
            return e is SelectStarExpression ? "*" : Render(e);
        }

        string Function(FunctionCall f)
        {
            var args = f.Parameters.Select(p => Render(p)).ToList();
            switch (f.FunctionName.Value.ToUpperInvariant())
            {
                case "GETDATE": case "SYSDATETIME": return "getdate()";
                case "GETUTCDATE": return "getutcdate()";
                case "ISNULL": return "ifnull(" + string.Join(", ", args) + ")";
                case "LEN": return "length(rtrim(" + args[0] + "))";
                case "SCOPE_IDENTITY": return "last_insert_rowid()";
                case "DB_NAME": return args.Count == 0 ? Lit(currentDb) : "NULL";
                case "OBJECT_ID":
                    return "(SELECT name FROM sqlite_master WHERE name = tsql_basename(" + args[0] + ") COLLATE NOCASE" +
                           " UNION SELECT name FROM __procedures WHERE name = tsql_basename(" + args[0] + ") COLLATE NOCASE LIMIT 1)";
                case "DB_ID":
                    {
                        int id = 0;
                        var names = catalogNames().Select(c => "WHEN " + Lit(c) + " THEN " + (++id)).ToList();
                        return args.Count == 0 ? "(CASE " + Lit(currentDb) + " COLLATE NOCASE " + string.Join(" ", names) + " END)"
                                               : "(CASE " + args[0] + " COLLATE NOCASE " + string.Join(" ", names) + " END)";
                    }
                case "IDENT_CURRENT":
                    return "(SELECT seq FROM sqlite_sequence WHERE name = tsql_basename(" + args[0] + ") COLLATE NOCASE)";
                case "OBJECT_DEFINITION":
                    return "(SELECT definition FROM __procedures WHERE name = " + args[0] + " COLLATE NOCASE)";
                case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                    args[0] = Lit(f.Parameters[0] is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers[0].Value.ToLowerInvariant() : args[0]);
                    return f.FunctionName.Value.ToLowerInvariant() + "(" + string.Join(", ", args) + ")";
            }
            // a user function called with its schema: dbo.fn(...) is looked up by its plain name
            return f.FunctionName.Value + "(" + string.Join(", ", args) + ")";
        }

        /// <summary>sys.databases, sysdatabases, sys.objects, sys.tables, syscolumns, INFORMATION_SCHEMA views as subqueries.</summary>
        string CatalogView(SchemaObjectName n)
        {
            string schema = n.SchemaIdentifier?.Value?.ToLowerInvariant(), name = n.BaseIdentifier.Value.ToLowerInvariant();
            string db = n.DatabaseIdentifier?.Value;
            string prefix = db != null && !db.Equals(currentDb, StringComparison.OrdinalIgnoreCase) && schema != "sys" && name != "sysdatabases" ? Q(db) + "." : "";
            if (prefix.Length > 0) dbs.Add(db);
            string master = prefix + "sqlite_master";
            if ((schema == "sys" && name == "databases") || name == "sysdatabases")
            {
                int id = 0;
                var rows = catalogNames().Select(c => "SELECT " + Lit(c) + " COLLATE NOCASE AS name, " + (++id) + " AS database_id, " + id + " AS dbid, 0 AS state, 'ONLINE' AS state_desc");
                return "(" + string.Join(" UNION ALL ", rows) + ")";
            }
            if (schema == "information_schema" && name == "tables")
                return "(SELECT " + Lit(db ?? currentDb) + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, " +
                       "CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM " + master +
                       " WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\')";
            if (schema == "information_schema" && name == "columns")
                return "(SELECT " + Lit(db ?? currentDb) + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, " +
                       "p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, lower(p.type) AS DATA_TYPE, " +
                       "CASE p.\"notnull\" WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, p.dflt_value AS COLUMN_DEFAULT FROM " + master +
                       " m, pragma_table_info(m.name" + (prefix.Length > 0 ? ", " + Lit(db) : "") + ") p WHERE m.type = 'table')";
            if ((schema == "sys" && (name == "objects" || name == "tables" || name == "procedures")) || name == "sysobjects")
            {
                string filter = name == "tables" ? " WHERE type = 'U'" : name == "procedures" ? " WHERE type = 'P'" : "";
                return "(SELECT * FROM (SELECT name COLLATE NOCASE AS name, name AS object_id, name AS id, " +
                       "CASE type WHEN 'view' THEN 'V' WHEN 'index' THEN 'IX' ELSE 'U' END AS type, 'dbo' AS schema_name, 1 AS schema_id FROM " + master +
                       " WHERE name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' UNION ALL SELECT name, name, name, 'P', 'dbo', 1 FROM " +
                       prefix + "__procedures)" + filter + ")";
            }
            if ((schema == "sys" && name == "columns") || name == "syscolumns")
                return "(SELECT m.name AS id, m.name AS object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id, p.cid + 1 AS colid FROM " +
                       master + " m, pragma_table_info(m.name" + (prefix.Length > 0 ? ", " + Lit(db) : "") + ") p WHERE m.type = 'table')";
            return null;
        }

        // ---------- CREATE TABLE ----------

        string CreateTable(CreateTableStatement c)
        {
            var def = c.Definition;
            var parts = new List<string>();
            string identity = null;
            foreach (var col in def.ColumnDefinitions)
            {
                parts.Add(ColumnDef(col, out bool isIdentity, false));
                if (isIdentity) identity = col.ColumnIdentifier.Value;
            }
            foreach (var tc in def.TableConstraints)
            {
                if (tc is UniqueConstraintDefinition u)
                {
                    var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                    if (u.IsPrimaryKey && identity != null && cols.Count == 1 && cols[0].Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                    parts.Add((u.IsPrimaryKey && identity == null ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", cols.Select(Q)) + ")");
                }
                // foreign keys and check constraints are not enforced by the stand-in
            }
            return "CREATE TABLE " + Name(c.SchemaObjectName) + " (\n  " + string.Join(",\n  ", parts) + "\n)";
        }

        string ColumnDef(ColumnDefinition col, out bool isIdentity, bool forAlter)
        {
            var sb = new StringBuilder(Q(col.ColumnIdentifier.Value)).Append(' ');
            isIdentity = col.IdentityOptions != null;
            string type = col.DataType == null ? "" : TypeName(col.DataType);
            bool text = IsTextType(type);
            if (isIdentity) sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
            else sb.Append(type.Replace("(max)", "").ToUpperInvariant());   // SQLite takes no (MAX)
            if (col.ComputedColumnExpression != null) sb.Append(" AS (").Append(Render(col.ComputedColumnExpression)).Append(')');
            bool hasDefault = col.DefaultConstraint != null;
            foreach (var k in col.Constraints)
            {
                if (k is NullableConstraintDefinition nn && !nn.Nullable && !isIdentity && (!forAlter || hasDefault)) sb.Append(" NOT NULL");
                if (k is UniqueConstraintDefinition u && !isIdentity) sb.Append(u.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
            }
            if (hasDefault) sb.Append(" DEFAULT (").Append(Render(col.DefaultConstraint.Expression)).Append(')');
            if (text) sb.Append(" COLLATE NOCASE");
            return sb.ToString();
        }

        /// <summary>The T-SQL type as text, e.g. nvarchar(50), decimal(18,2), varchar (for MAX).</summary>
        static string TypeName(DataTypeReference t)
        {
            string name = t.Name.BaseIdentifier.Value.ToLowerInvariant();
            if (t is ParameterizedDataTypeReference p && p.Parameters.Count > 0)
                name += "(" + string.Join(",", p.Parameters.Select(x => x is MaxLiteral ? "max" : x.Value)) + ")";
            return name;
        }

        static bool IsDateType(string type)
        {
            string b = type.Split('(')[0].ToLowerInvariant();
            return b == "datetime" || b == "datetime2" || b == "smalldatetime" || b == "date";
        }

        static bool IsTextType(string type)
        {
            string b = type.Split('(')[0];
            return b == "varchar" || b == "nvarchar" || b == "char" || b == "nchar" || b == "text" || b == "ntext" || b == "sysname" || b == "xml";
        }

        // ---------- result column type hints ----------

        List<string> Hints(QueryExpression qe)
        {
            while (qe is BinaryQueryExpression bq) qe = bq.FirstQueryExpression;
            while (qe is QueryParenthesisExpression qp) qe = qp.QueryExpression;
            if (!(qe is QuerySpecification q) || q.SelectElements.Any(e => !(e is SelectScalarExpression))) return null;
            return q.SelectElements.Cast<SelectScalarExpression>().Select(e => Hint(e.Expression)).ToList();
        }

        static List<string> Names(QueryExpression qe)
        {
            while (qe is BinaryQueryExpression bq) qe = bq.FirstQueryExpression;
            while (qe is QueryParenthesisExpression qp) qe = qp.QueryExpression;
            if (!(qe is QuerySpecification q) || q.SelectElements.Any(e => !(e is SelectScalarExpression))) return null;
            return q.SelectElements.Cast<SelectScalarExpression>().Select(e =>
                e.ColumnName != null ? e.ColumnName.Value :
                e.Expression is ColumnReferenceExpression c && c.MultiPartIdentifier != null ? c.MultiPartIdentifier.Identifiers.Last().Value : "").ToList();
        }

        public static string Hint(ScalarExpression e)
        {
            switch (e)
            {
                case ConvertCall c: return TypeName(c.DataType);
                case CastCall c: return TypeName(c.DataType);
                case ParenthesisExpression p: return Hint(p.Expression);
                case GlobalVariableExpression g when g.Name.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase): return "decimal(38,0)";
                case ParameterlessCall pc when pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp: return "datetime";
                case IntegerLiteral _: return "int";
                case NumericLiteral _: return "decimal";
                case StringLiteral _: return "varchar";
                case FunctionCall f:
                    switch (f.FunctionName.Value.ToUpperInvariant())
                    {
                        case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "DATEADD": return "datetime";
                        case "SCOPE_IDENTITY": case "IDENT_CURRENT": return "decimal(38,0)";
                        case "COUNT": case "LEN": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": return "int";
                        case "COUNT_BIG": return "bigint";
                        case "NEWID": return "uniqueidentifier";
                        case "ISNULL": case "COALESCE": return f.Parameters.Count > 0 ? Hint(f.Parameters[0]) : null;
                    }
                    return null;
            }
            return null;
        }
    }
}
