// Stand-in for Microsoft.SqlServer.Management.Smo.BackupRestoreBase (SMO; see the project file for why): what backups
// and restores share, and running their statement on a server.
using System;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Smo
{
    public abstract class BackupRestoreBase
    {
        protected BackupRestoreBase()
        {
            Devices = new BackupDeviceList();
        }

        public string Database { get; set; }

        public BackupDeviceList Devices { get; private set; }

        public string MediaName { get; set; }

        internal static void Run(Server server, string sql, SqlCommandParts parts, string what)
        {
            if (server == null)
                throw new ArgumentNullException(nameof(server));
            try
            {
                server.ConnectionContext.Execute(sql, parts.Parameters);
            }
            catch (SqlException e) when (e.Number == 0 || e.Class >= 20 || e.Number == -2 || e.Number == 53 || e.Number == 2)
            {
                throw new ServiceRequestException(what + " failed for Server '" + server.Name + "': the server could not be reached.", e);
            }
            catch (SqlException e)
            {
                throw new FailedOperationException(what + " failed for Server '" + server.Name + "'.", e);
            }
            catch (InvalidOperationException e)
            {
                throw new ServiceRequestException(what + " failed for Server '" + server.Name + "'.", e);
            }
        }

        internal string DevicesSql(SqlCommandParts parts)
        {
            if (Devices.Count == 0)
                throw new FailedOperationException("No backup device is given.", null);
            string[] devices = new string[Devices.Count];
            for (int i = 0; i < Devices.Count; i++)
                devices[i] = Devices[i].ToSql(parts);
            return string.Join(", ", devices);
        }

        internal string DatabaseSql()
        {
            if (string.IsNullOrEmpty(Database))
                throw new FailedOperationException("The Database property is not set.", null);
            return SqlCommandParts.Quote(Database);
        }
    }
}
