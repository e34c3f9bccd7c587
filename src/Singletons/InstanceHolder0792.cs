namespace Singletons
{
    /// <summary>
    /// Backs a catalog up to a file (DBMigrate.BackupDatabase); true when the backup was made.
    /// </summary>
    internal static partial class InstanceHolder0792
    {
        public static bool Invoke(string backupFile, string database) { return TelvoLio.Core.UI.DBMigrate.BackupDatabase(backupFile, database); }
    }
}
