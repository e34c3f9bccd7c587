using System.Data.SqlClient;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// The main window's configuration for the session: modes set while it loads, and the name of
    /// the program's database from its connection string.
    /// </summary>
    public sealed class ApplicationConfiguration
    {
        private static readonly ApplicationConfiguration instance = new ApplicationConfiguration();

        public static ApplicationConfiguration Instance
        {
            get { return instance; }
        }

        /// <summary>The catalog named in the program's connection string.</summary>
        public static string TelvoLioDatabase
        {
            get { return new SqlConnectionStringBuilder(SecretProvider.GetLocalSqlServerString()).InitialCatalog; }
        }

        public string Mode { get; set; }
        public bool DebugMode { get; set; }
        public bool HasUsers { get; set; }
        public bool RequireSignIn { get; set; }
        public bool TheftCasePacket { get; set; }
    }
}
