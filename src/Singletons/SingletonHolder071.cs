namespace Singletons
{
    /// <summary>
    /// A new outside-process send window for scanned firearms.
    /// </summary>
    internal static partial class SingletonHolder071
    {
        public static TelvoLio.OutsideProcesses.SendOutsideProcessScan Get(int userId, System.Data.DataTable storeInfo) { return new TelvoLio.OutsideProcesses.SendOutsideProcessScan(userId, storeInfo); }
    }
}
