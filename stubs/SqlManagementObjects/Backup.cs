// Stand-in for Microsoft.SqlServer.Management.Smo.Backup (SMO; see the project file for why): SqlBackup runs
// BACKUP DATABASE / BACKUP LOG with the devices and options set, values passed as parameters.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Backup : BackupRestoreBase
    {
        public Backup()
        {
            Action = BackupActionType.Database;
            LogTruncation = BackupTruncateLogType.Truncate;
        }

        public BackupActionType Action { get; set; }

        public BackupTruncateLogType LogTruncation { get; set; }

        /// <summary>Differential backup.</summary>
        public bool Incremental { get; set; }

        /// <summary>Overwrite the media instead of appending to it.</summary>
        public bool Initialize { get; set; }

        public string BackupSetName { get; set; }

        public bool CopyOnly { get; set; }

        public void SqlBackup(Server server)
        {
            SqlCommandParts parts = new SqlCommandParts();
            string sql = (Action == BackupActionType.Log ? "BACKUP LOG " : "BACKUP DATABASE ") + DatabaseSql() + " TO " + DevicesSql(parts);
            List<string> options = new List<string>();
            if (Incremental && Action != BackupActionType.Log)
                options.Add("DIFFERENTIAL");
            if (Initialize)
                options.Add("INIT");
            if (CopyOnly)
                options.Add("COPY_ONLY");
            if (Action == BackupActionType.Log && LogTruncation == BackupTruncateLogType.NoTruncate)
                options.Add("NO_TRUNCATE");
            if (!string.IsNullOrEmpty(MediaName))
                options.Add("MEDIANAME = " + parts.Add(MediaName));
            if (!string.IsNullOrEmpty(BackupSetName))
                options.Add("NAME = " + parts.Add(BackupSetName));
            if (options.Count > 0)
                sql += " WITH " + string.Join(", ", options);
            Run(server, sql, parts, "Backup");
        }
    }
}
