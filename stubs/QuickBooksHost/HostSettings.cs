// Stand-in for QuickBooks and its Remote Connector (the host behind QuickBooksConnector): its settings.
using System;
using System.IO;
using System.Text.Json;

namespace QuickBooksHost
{
    /// <summary>Where the stand-in listens, whom it lets in, and where it keeps its data.</summary>
    public sealed class HostSettings
    {
        public string Host { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 8166;
        public string User { get; set; } = "";
        public string Password { get; set; } = "";
        public string CompanyFile { get; set; } = "";
        public string DataFile { get; set; } = "quickbooks-data.json";

        /// <summary>Reads the JSON settings file; a missing file keeps the defaults.</summary>
        public static HostSettings Load(string path)
        {
            HostSettings settings = new HostSettings();
            if (File.Exists(path))
            {
                settings = JsonSerializer.Deserialize<HostSettings>(File.ReadAllText(path)) ?? settings;
                if (!Path.IsPathRooted(settings.DataFile))
                    settings.DataFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)) ?? ".", settings.DataFile);
            }
            return settings;
        }
    }
}
