using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TelvoLio.Tests
{
    // Starts stubs/SqlServer on 127.0.0.1 at the port that the tests' App.config names, with a new data folder and
    // the program's schema scripts, as the README's start command does.
    sealed class SqlServerStandIn : IDisposable
    {
        readonly Process process;
        readonly string data;
        public readonly string ConnectionString;

        public SqlServerStandIn() : this(ConfigurationManager.ConnectionStrings["conn"].ConnectionString) { }

        /// <summary>Listens at the port that the connection string names; extraArgs go to the stand-in's command line.</summary>
        public SqlServerStandIn(string connectionString, string extraArgs = "")
        {
            ConnectionString = connectionString;
            int port = int.Parse(new System.Data.SqlClient.SqlConnectionStringBuilder(ConnectionString).DataSource.Split(',')[1]);
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
            data = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
            var psi = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\" --schema \"{3}\" {4}",
                Path.Combine(root, "stubs/SqlServer/bin/Debug/SqlServer.dll"), port, data, Path.Combine(root, "src/Database"), extraArgs))
            { UseShellExecute = false, RedirectStandardOutput = true };
            process = Process.Start(psi);
            Assert.Contains("listening", process.StandardOutput.ReadLine());
            // Mono's settings provider does not take a connection-string setting from the config file, so the
            // program's setting gets the same value here.
            var settings = (ApplicationSettingsBase)Type.GetType("TelvoLio.Properties.Settings, TelvoLio", true).GetProperty("Default").GetValue(null);
            settings["telvolioConnectionString"] = ConnectionString;
        }

        /// <summary>Runs the statements on a new connection and returns the first value they give.</summary>
        public object Scalar(string sql)
        {
            using (var con = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                con.Open();
                return new System.Data.SqlClient.SqlCommand(sql, con).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // Pooled connections would outlive this server; the next test starts a new one on the same port.
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            process.Kill();
            process.WaitForExit();
            Directory.Delete(data, true);
        }
    }
}
