// Stand-in for QuickBooks and its Remote Connector (the host behind QuickBooksConnector): the start.
using System;
using System.Threading;

namespace QuickBooksHost
{
    /// <summary>
    /// Usage: QuickBooksHost [settings.json] [--port N] [--data file.json]
    /// Listens on the settings' host (127.0.0.1) and port until stopped.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string settingsPath = System.IO.Path.Combine(AppContext.BaseDirectory, "quickbookshost.json");
            int port = -1;
            string data = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else settingsPath = args[i];
            }
            HostSettings settings = HostSettings.Load(settingsPath);
            if (port > 0) settings.Port = port;
            if (data != null) settings.DataFile = data;

            CompanyStore store = new CompanyStore(settings.DataFile);
            using (HostServer server = new HostServer(settings, new QbxmlProcessor(store, System.IO.Path.GetFileNameWithoutExtension(settings.CompanyFile.Replace('\\', '/')))))
            {
                server.Start();
                Console.WriteLine("QuickBooksHost listening on http://" + settings.Host + ":" + settings.Port + "/ (data: " + settings.DataFile + ")");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
