using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace TelvoLio.Tests
{
    // Starts stubs/SqlServer on a free port of 127.0.0.1 with a new data folder and the program's schema scripts,
    // and points the program's connection setting at it, as the README's start command does.
    sealed class SqlServerStandIn : IDisposable
    {
        readonly Process process;
        readonly string data;
        public readonly string ConnectionString;

        public SqlServerStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
            data = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
            var psi = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\" --schema \"{3}\"",
                Path.Combine(root, "stubs/SqlServer/bin/Debug/SqlServer.dll"), port, data, Path.Combine(root, "005_TelvoLio/Database")))
            { UseShellExecute = false, RedirectStandardOutput = true };
            process = Process.Start(psi);
            Assert.Contains("listening", process.StandardOutput.ReadLine());
            ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=telvolio;User ID=sa;Password=standin";
            var settings = (ApplicationSettingsBase)Type.GetType("TelvoLio.Properties.Settings, TelvoLio", true).GetProperty("Default").GetValue(null);
            settings["telvolioConnectionString"] = ConnectionString;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(data, true);
        }
    }
}
