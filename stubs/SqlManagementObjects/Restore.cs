// Stand-in for Microsoft.SqlServer.Management.Smo.Restore (SMO; see the project file for why): SqlRestore runs
// RESTORE DATABASE / RESTORE LOG from the devices set, values passed as parameters.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Restore : BackupRestoreBase
    {
        public Restore()
        {
            Action = RestoreActionType.Database;
            NoRecovery = false;
        }

        public RestoreActionType Action { get; set; }

        /// <summary>Overwrite an existing database of that name.</summary>
        public bool ReplaceDatabase { get; set; }

        public bool NoRecovery { get; set; }

        public void SqlRestore(Server server)
        {
            SqlCommandParts parts = new SqlCommandParts();
            string sql = (Action == RestoreActionType.Log ? "RESTORE LOG " : "RESTORE DATABASE ") + DatabaseSql() + " FROM " + DevicesSql(parts);
            List<string> options = new List<string>();
            if (ReplaceDatabase)
                options.Add("REPLACE");
            if (NoRecovery)
                options.Add("NORECOVERY");
            if (!string.IsNullOrEmpty(MediaName))
                options.Add("MEDIANAME = " + parts.Add(MediaName));
            if (options.Count > 0)
                sql += " WITH " + string.Join(", ", options);
            Run(server, sql, parts, "Restore");
        }
    }
}
