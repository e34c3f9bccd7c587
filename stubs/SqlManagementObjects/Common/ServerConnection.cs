// Stand-in for Microsoft.SqlServer.Management.Common.ServerConnection (SMO; see the project file for why): the
// connection to a SQL Server instance, made with System.Data.SqlClient.
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private SqlConnection connection;

        /// <summary>Windows (integrated) login to the instance.</summary>
        public ServerConnection(string serverInstance)
        {
            ServerInstance = serverInstance;
            LoginSecure = true;
        }

        /// <summary>SQL Server login to the instance.</summary>
        public ServerConnection(string serverInstance, string userName, string password)
        {
            ServerInstance = serverInstance;
            Login = userName;
            Password = password;
            LoginSecure = string.IsNullOrEmpty(userName);
        }

        public string ServerInstance { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public bool LoginSecure { get; set; }

        public string DatabaseName { get; set; }

        /// <summary>Seconds a statement may run; 0 waits without limit, as backups may take long.</summary>
        public int StatementTimeout { get; set; }

        public bool IsOpen
        {
            get { return connection != null && connection.State == ConnectionState.Open; }
        }

        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = ServerInstance ?? string.Empty };
                if (LoginSecure)
                {
                    builder.IntegratedSecurity = true;
                }
                else
                {
                    builder.UserID = Login ?? string.Empty;
                    builder.Password = Password ?? string.Empty;
                }
                if (!string.IsNullOrEmpty(DatabaseName))
                    builder.InitialCatalog = DatabaseName;
                return builder.ConnectionString;
            }
        }

        public void Connect()
        {
            if (IsOpen)
                return;
            connection = new SqlConnection(ConnectionString);
            connection.Open();
        }

        public void Disconnect()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        /// <summary>Runs one statement with its parameters on this connection, opening it first if needed.</summary>
        internal void Execute(string sql, params SqlParameter[] parameters)
        {
            Connect();
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = StatementTimeout;
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }
    }
}
