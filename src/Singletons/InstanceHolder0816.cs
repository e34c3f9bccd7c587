namespace Singletons
{
    /// <summary>
    /// Backs a catalog up to a file (RibbonFormMain.BackupDatabase); true when the backup was made.
    /// </summary>
    internal static partial class InstanceHolder0816
    {
        public static bool Invoke(string backupFile, string database) { return TelvoLio.Core.UI.RibbonFormMain.BackupDatabase(backupFile, database); }
    }
}
