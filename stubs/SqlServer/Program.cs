// Stands in for SQL Server: the program's start and settings. It listens on 127.0.0.1 at the
// configured port and serves each client connection (TDS) on its own thread, keeping every
// catalog as a SQLite file in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class Settings
    {
        public int Port = 14330;
        public string DataFolder;
        public List<string> Catalogs = new List<string> { "TelvoLio", "manufacturing", "master" };
        public bool Log;
        public string SchemaFolder;   // NAME.sql scripts, each run once into the new catalog NAME
        public string Instance = "";             // the instance name the SQL Browser stand-in answers for; empty: none
        public int BrowserPort = 1434;           // UDP port of the SQL Browser stand-in; 0: none

        /// <summary>appsettings.json beside the program (or --settings FILE), then --port N, --data DIR, --catalog NAME (repeatable), --log.</summary>
        public static Settings Load(string[] args)
        {
            var s = new Settings();
            string file = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            for (int i = 0; i < args.Length - 1; i++) if (args[i] == "--settings") file = args[i + 1];
            if (File.Exists(file))
            {
                using var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
                var root = doc.RootElement;
                if (root.TryGetProperty("Port", out var p)) s.Port = p.GetInt32();
                if (root.TryGetProperty("DataFolder", out var d) && !string.IsNullOrEmpty(d.GetString()))
                    s.DataFolder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), d.GetString());
                if (root.TryGetProperty("Catalogs", out var c)) s.Catalogs = c.EnumerateArray().Select(x => x.GetString()).ToList();
                if (root.TryGetProperty("Log", out var l)) s.Log = l.GetBoolean();
                if (root.TryGetProperty("Instance", out var inst)) s.Instance = inst.GetString();
                if (root.TryGetProperty("BrowserPort", out var bp)) s.BrowserPort = bp.GetInt32();
            }
            var extra = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": s.Port = int.Parse(args[++i]); break;
                    case "--data": s.DataFolder = Path.GetFullPath(args[++i]); break;
                    case "--catalog": extra.Add(args[++i]); break;
                    case "--log": s.Log = true; break;
                    case "--schema": s.SchemaFolder = Path.GetFullPath(args[++i]); break;
                    case "--settings": i++; break;
                    case "--instance": s.Instance = args[++i]; break;
                    case "--browser-port": s.BrowserPort = int.Parse(args[++i]); break;
                    default: throw new ArgumentException("unknown argument " + args[i] + " (use --port N, --data DIR, --catalog NAME, --schema DIR, --log, --instance NAME, --browser-port N, --settings FILE)");
                }
            }
            s.Catalogs.AddRange(extra);
            if (s.DataFolder == null)
                s.DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "SqlServerStandIn");
            return s;
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            Settings settings;
            try { settings = Settings.Load(args); }
            catch (Exception e) { Console.Error.WriteLine(e.Message); return 2; }

            var catalogs = new CatalogManager(settings.DataFolder, new string[0]);
            // A schema script runs only into a catalog that this start creates: the scripts can't run twice.
            var schemas = settings.SchemaFolder == null ? new string[0] : Directory.GetFiles(settings.SchemaFolder, "*.sql");
            var fresh = settings.Catalogs.Concat(schemas.Select(Path.GetFileNameWithoutExtension))
                .Where(n => catalogs.Find(n) == null).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            foreach (var name in fresh) catalogs.Create(name);
            foreach (var file in schemas.Where(f => fresh.Contains(Path.GetFileNameWithoutExtension(f), StringComparer.OrdinalIgnoreCase)))
            {
                using var exec = new Executor(catalogs, 0);
                exec.Login(Path.GetFileNameWithoutExtension(file));
                exec.RunBatch(File.ReadAllText(file), new TdsWriter());
                if (exec.LastError != null) { Console.Error.WriteLine(file + ": " + exec.LastError); return 1; }
            }
            var listener = new TcpListener(IPAddress.Loopback, settings.Port);
            listener.Start();
            if (settings.BrowserPort > 0 && !string.IsNullOrEmpty(settings.Instance))
            {
                // HOST\INSTANCE is reached at the address of this machine's name: listen there too.
                foreach (var host in Browser.HostListeners(settings.Port))
                    new Thread(() => Serve(host, catalogs, settings.Log)) { IsBackground = true, Name = "tds host listener" }.Start();
                Browser.Start(settings.BrowserPort, settings.Instance, settings.Port);
            }
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{settings.Port}, data in {catalogs.Folder} (catalogs: {string.Join(", ", catalogs.Names())})");
            Serve(listener, catalogs, settings.Log);
            return 0;
        }

        static void Serve(TcpListener listener, CatalogManager catalogs, bool log)
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var session = new TdsSession(client, catalogs, log);
                new Thread(session.Run) { IsBackground = true, Name = "tds session" }.Start();
            }
        }
    }
}
