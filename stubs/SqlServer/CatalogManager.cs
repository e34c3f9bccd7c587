// Stands in for SQL Server: keeps each catalog (database) as one SQLite file in the data folder,
// opens connections with the T-SQL helper functions the translator calls, stores stored
// procedures, and does CREATE/DROP DATABASE, BACKUP DATABASE and RESTORE DATABASE as file copies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    sealed class CatalogManager
    {
        const string Extension = ".sqlite";
        readonly string folder;
        readonly object gate = new object();

        public CatalogManager(string folder, IEnumerable<string> initialCatalogs)
        {
            this.folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(this.folder);
            foreach (var name in initialCatalogs)
                if (Find(name) == null) Create(name);
        }

        public string Folder => folder;

        /// <summary>The catalog's name as stored, found without regard to case; null when there is none.</summary>
        public string Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return Names().FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public List<string> Names()
        {
            return Directory.GetFiles(folder, "*" + Extension).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public string PathOf(string name) => Path.Combine(folder, name + Extension);

        public void Create(string name)
        {
            lock (gate)
            {
                if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Length == 0)
                    throw new SqlError(1801, $"Database name '{name}' is not valid.");
                if (Find(name) != null)
                    throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
                using (var c = Open(name)) { }
            }
        }

        public void Drop(string name)
        {
            lock (gate)
            {
                string real = Find(name) ?? throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
                SqliteConnection.ClearAllPools();
                foreach (var suffix in new[] { "", "-wal", "-shm" })
                    if (File.Exists(PathOf(real) + suffix)) File.Delete(PathOf(real) + suffix);
            }
        }

        public SqliteConnection Open(string name) => OpenFile(PathOf(name));

        static SqliteConnection OpenFile(string path)
        {
            var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 30 }.ToString());
            conn.Open();
            SqlFunctions.Register(conn);
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000; " +
                                  "CREATE TABLE IF NOT EXISTS __procedures (name TEXT PRIMARY KEY COLLATE NOCASE, definition TEXT NOT NULL)";
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        /// <summary>A path as the program gives it (C:\Backup\x.bak) on this machine: the drive is dropped and \ becomes /,
        /// as Mono's MONO_IOMAP does for the program itself; a bare file name goes to the data folder's Backup folder.</summary>
        public string MapPath(string path)
        {
            path = path.Trim();
            if (path.Length >= 2 && path[1] == ':') path = path.Substring(2);
            path = path.Replace('\\', '/');
            if (!path.Contains('/')) path = Path.Combine(folder, "Backup", path);
            return path;
        }

        public void Backup(string name, string path)
        {
            string target = MapPath(path);
            string dir = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                if (!target.StartsWith(folder)) throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).");
                Directory.CreateDirectory(dir);
            }
            if (File.Exists(target)) File.Delete(target);
            using (var src = Open(name))
            using (var dst = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = target, Pooling = false }.ToString()))
            {
                dst.Open();
                src.BackupDatabase(dst);
            }
        }

        public void Restore(string name, string path)
        {
            string source = MapPath(path);
            if (!File.Exists(source))
                throw new SqlError(3201, $"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).");
            lock (gate)
            {
                string real = Find(name);
                if (real == null) { Create(name); real = name; }
                using (var src = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = source, Pooling = false, Mode = SqliteOpenMode.ReadOnly }.ToString()))
                using (var dst = Open(real))
                {
                    src.Open();
                    src.BackupDatabase(dst);
                }
                using (var dst = Open(real)) { }   // a restored file still gets the procedures table
            }
        }
    }

    /// <summary>T-SQL built-ins that SQLite lacks, registered on every connection under the names the translator writes.</summary>
    static class SqlFunctions
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction<object, object, object>("tsql_add", Add);
            c.CreateFunction<string, object, object>("tsql_convert", (t, v) => ConvertTo(t, v, null));
            c.CreateFunction<string, object, object, object>("tsql_convert", ConvertTo);
            c.CreateFunction<object, object, object>("tsql_right", (s, n) => IsNull(s) || IsNull(n) ? null : Right(Str(s), Convert.ToInt32(n)));
            c.CreateFunction<object, object>("tsql_basename", s => IsNull(s) ? null : Str(s).Split('.').Last().Trim('[', ']', '"'));
            c.CreateFunction<string, object, object, object>("dateadd", DateAdd);
            c.CreateFunction<string, object, object, object>("datediff", DateDiff);
            c.CreateFunction<string, object, object>("datepart", (p, d) => IsNull(d) ? null : (object)DatePart(p, ToDate(d)));
            c.CreateFunction<string, object, object>("datename", DateName);
            c.CreateFunction<object, object>("year", d => IsNull(d) ? null : (object)(long)ToDate(d).Year);
            c.CreateFunction<object, object>("month", d => IsNull(d) ? null : (object)(long)ToDate(d).Month);
            c.CreateFunction<object, object>("day", d => IsNull(d) ? null : (object)(long)ToDate(d).Day);
            c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            c.CreateFunction("getdate", () => Snap(DateTime.Now).ToString(DateFormat, Inv));
            c.CreateFunction("getutcdate", () => Snap(DateTime.UtcNow).ToString(DateFormat, Inv));
            c.CreateFunction<object, object, object>("charindex", (sub, s) => CharIndex(sub, s, null));
            c.CreateFunction<object, object, object, object>("charindex", CharIndex);
        }

        public static bool IsNull(object o) => o == null || o is DBNull;

        /// <summary>A time on SQL Server's datetime grid (1/300 s), so that it reads back equal after a trip through the client.</summary>
        public static DateTime Snap(DateTime t)
        {
            long fraction = t.Ticks % TimeSpan.TicksPerSecond;
            double snapped = Math.Round(Math.Round(fraction / 10000.0 * 0.3) / 0.3);   // whole milliseconds on the grid
            return new DateTime(t.Ticks - fraction + (long)snapped * TimeSpan.TicksPerMillisecond, t.Kind);
        }

        public static string Str(object o)
        {
            switch (o)
            {
                case null: return null;
                case DBNull _: return null;
                case string s: return s;
                case double d: return d.ToString("R", Inv);
                case decimal m: return m.ToString(Inv);
                case DateTime t: return t.ToString(DateFormat, Inv);
                case byte[] b: return Encoding.UTF8.GetString(b);
                case bool b: return b ? "1" : "0";
                case Guid g: return g.ToString().ToUpperInvariant();
                default: return Convert.ToString(o, Inv);
            }
        }

        static bool IsNumber(object o) => o is long || o is double || o is int || o is decimal;

        static bool TryNumber(string s, out object n)
        {
            n = null;
            s = s.Trim();
            if (long.TryParse(s, NumberStyles.Integer, Inv, out long l)) { n = l; return true; }
            if (double.TryParse(s, NumberStyles.Float, Inv, out double d)) { n = d; return true; }
            return false;
        }

        /// <summary>T-SQL '+': numbers add, strings join; a string meeting a number is read as a number.</summary>
        static object Add(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return null;
            if (a is string sa && IsNumber(b) && TryNumber(sa, out var na)) a = na;
            if (b is string sb && IsNumber(a) && TryNumber(sb, out var nb)) b = nb;
            if (a is long la && b is long lb) return la + lb;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a, Inv) + Convert.ToDouble(b, Inv);
            return Str(a) + Str(b);
        }

        static string Right(string s, int n) => n <= 0 ? "" : n >= s.Length ? s : s.Substring(s.Length - n);

        public static DateTime ToDate(object o)
        {
            if (o is DateTime t) return t;
            if (o is long || o is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(o, Inv));
            string s = Str(o).Trim();
            string[] formats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "MM/dd/yyyy", "M/d/yyyy", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt" };
            if (DateTime.TryParseExact(s, formats, Inv, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out t)) return t;
            throw new InvalidOperationException("Conversion failed when converting date and/or time from character string.");
        }

        static object ConvertTo(string type, object v, object style)
        {
            if (IsNull(v)) return null;
            string t = type.ToLowerInvariant();
            int paren = t.IndexOf('(');
            string b = paren < 0 ? t : t.Substring(0, paren);
            int[] args = paren < 0 ? new int[0] : t.Substring(paren + 1).TrimEnd(')').Split(',').Select(x => x.Trim() == "max" ? int.MaxValue : int.Parse(x, Inv)).ToArray();
            switch (b)
            {
                case "int": case "bigint": case "smallint": case "tinyint":
                    if (v is long) return v;
                    if (v is double d) return (long)Math.Truncate(d);
                    if (long.TryParse(Str(v).Trim(), NumberStyles.Integer, Inv, out long l)) return l;
                    throw new InvalidOperationException($"Conversion failed when converting the varchar value '{Str(v)}' to data type {b}.");
                case "bit":
                    if (v is long || v is double) return Convert.ToDouble(v, Inv) != 0 ? 1L : 0L;
                    { string s = Str(v).Trim(); if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L; if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                      if (TryNumber(s, out var n)) return Convert.ToDouble(n, Inv) != 0 ? 1L : 0L; }
                    throw new InvalidOperationException($"Conversion failed when converting the varchar value '{Str(v)}' to data type bit.");
                case "decimal": case "numeric": case "money": case "smallmoney": case "float": case "real":
                    {
                        double x;
                        if (v is long || v is double) x = Convert.ToDouble(v, Inv);
                        else if (!double.TryParse(Str(v).Trim(), NumberStyles.Float, Inv, out x))
                            throw new InvalidOperationException($"Error converting data type varchar to {b}.");
                        int scale = b == "money" || b == "smallmoney" ? 4 : args.Length > 1 ? args[1] : b == "float" || b == "real" ? -1 : 0;
                        return scale >= 0 ? Math.Round(x, scale, MidpointRounding.AwayFromZero) : x;
                    }
                case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset":
                    return (v is string blank && blank.Trim().Length == 0 ? new DateTime(1900, 1, 1) : ToDate(v)).ToString(DateFormat, Inv);   // '' is 1900-01-01
                case "date": return ToDate(v).ToString("yyyy-MM-dd", Inv);
                case "time": return ToDate(v).ToString("HH:mm:ss", Inv);
                case "uniqueidentifier": return Guid.Parse(Str(v)).ToString().ToUpperInvariant();
                case "varbinary": case "binary": case "image":
                    return v is byte[] ? v : Encoding.Latin1.GetBytes(Str(v));
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "sysname":
                    {
                        string s = Str(v);
                        if (!IsNull(style) && v is string && IsStoredDate(s)) s = FormatDate(ToDate(s), Convert.ToInt32(style, Inv));
                        int len = args.Length > 0 ? args[0] : (b == "text" || b == "ntext") ? int.MaxValue : 30;
                        return s.Length > len ? s.Substring(0, len) : s;
                    }
            }
            return v;
        }

        static bool IsStoredDate(string s) => s.Length >= 10 && s[4] == '-' && s[7] == '-' && char.IsDigit(s[0]);

        static string FormatDate(DateTime d, int style)
        {
            switch (style)
            {
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 10: return d.ToString("MM-dd-yy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 12: return d.ToString("yyMMdd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 108: case 8: return d.ToString("HH:mm:ss", Inv);
                case 120: case 20: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 121: case 21: return d.ToString(DateFormat, Inv);
                case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default: return d.ToString("MMM d yyyy h:mmtt", Inv);
            }
        }

        static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
            }
            throw new InvalidOperationException($"'{p}' is not a recognized datepart option.");
        }

        static object DateAdd(string part, object n, object d)
        {
            if (IsNull(n) || IsNull(d)) return null;
            DateTime t = ToDate(d);
            int k = Convert.ToInt32(n, Inv);
            switch (Part(part))
            {
                case "year": t = t.AddYears(k); break;
                case "quarter": t = t.AddMonths(3 * k); break;
                case "month": t = t.AddMonths(k); break;
                case "dayofyear": case "day": case "weekday": t = t.AddDays(k); break;
                case "week": t = t.AddDays(7 * k); break;
                case "hour": t = t.AddHours(k); break;
                case "minute": t = t.AddMinutes(k); break;
                case "second": t = t.AddSeconds(k); break;
                case "millisecond": t = t.AddMilliseconds(k); break;
            }
            return t.ToString(DateFormat, Inv);
        }

        /// <summary>Counts the boundaries of the part crossed between the two dates, as T-SQL does.</summary>
        static object DateDiff(string part, object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return null;
            DateTime x = ToDate(a), y = ToDate(b);
            switch (Part(part))
            {
                case "year": return (long)(y.Year - x.Year);
                case "quarter": return (long)((y.Year * 4 + (y.Month - 1) / 3) - (x.Year * 4 + (x.Month - 1) / 3));
                case "month": return (long)((y.Year * 12 + y.Month) - (x.Year * 12 + x.Month));
                case "week": return (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).Days / 7);
                case "hour": return y.Ticks / TimeSpan.TicksPerHour - x.Ticks / TimeSpan.TicksPerHour;
                case "minute": return y.Ticks / TimeSpan.TicksPerMinute - x.Ticks / TimeSpan.TicksPerMinute;
                case "second": return y.Ticks / TimeSpan.TicksPerSecond - x.Ticks / TimeSpan.TicksPerSecond;
                case "millisecond": return y.Ticks / TimeSpan.TicksPerMillisecond - x.Ticks / TimeSpan.TicksPerMillisecond;
                default: return (long)(y.Date - x.Date).Days;
            }
        }

        static long DatePart(string part, DateTime t)
        {
            switch (Part(part))
            {
                case "year": return t.Year;
                case "quarter": return (t.Month - 1) / 3 + 1;
                case "month": return t.Month;
                case "dayofyear": return t.DayOfYear;
                case "day": return t.Day;
                case "week": return Inv.Calendar.GetWeekOfYear(t, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)t.DayOfWeek + 1;
                case "hour": return t.Hour;
                case "minute": return t.Minute;
                case "second": return t.Second;
                default: return t.Millisecond;
            }
        }

        static object DateName(string part, object d)
        {
            if (IsNull(d)) return null;
            DateTime t = ToDate(d);
            string p = Part(part);
            if (p == "month") return t.ToString("MMMM", Inv);
            if (p == "weekday") return t.DayOfWeek.ToString();
            return DatePart(part, t).ToString(Inv);
        }

        static object CharIndex(object sub, object s, object start)
        {
            if (IsNull(sub) || IsNull(s)) return null;
            string x = Str(s), y = Str(sub);
            int from = IsNull(start) ? 0 : Math.Max(0, Convert.ToInt32(start, Inv) - 1);
            if (from > x.Length) return 0L;
            return (long)(x.IndexOf(y, from, StringComparison.OrdinalIgnoreCase) + 1);
        }
    }
}
