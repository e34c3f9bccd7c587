namespace Singletons
{
    /// <summary>
    /// Records the session start of a workstation in the audit entries (DataAccess.AddAuditEntry) and returns the session's number.
    /// </summary>
    internal static partial class InstanceHolder054
    {
        public static int Invoke(TelvoLio.DataAccess dataAccess, string action, string workstation, int flag, string text1, string text2, string text3, bool option) { return dataAccess.AddAuditEntry(action, workstation, flag, text1, text2, text3, option); }
    }
}
