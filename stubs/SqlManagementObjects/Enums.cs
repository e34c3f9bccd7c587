// Stand-in for SMO's backup and restore enums (Microsoft.SqlServer.Management.Smo; see the project file for why).
namespace Microsoft.SqlServer.Management.Smo
{
    public enum BackupActionType
    {
        Database,
        Files,
        Log
    }

    public enum RestoreActionType
    {
        Database,
        Files,
        OnlinePage,
        OnlineFiles,
        Log
    }

    public enum DeviceType
    {
        LogicalDevice,
        Tape,
        File,
        Pipe,
        VirtualDevice,
        Url
    }

    public enum BackupTruncateLogType
    {
        TruncateOnly,
        NoTruncate,
        Truncate
    }
}
