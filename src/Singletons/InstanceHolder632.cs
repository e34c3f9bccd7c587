namespace Singletons
{
    /// <summary>
    /// The backup settings dialog.
    /// </summary>
    internal static partial class InstanceHolder632
    {
        public static TelvoLio.BackupSet.BackupSettings Call() { return new TelvoLio.BackupSet.BackupSettings(); }
    }
}
