namespace Singletons
{
    /// <summary>
    /// A new window that completes firearms back from an outside process.
    /// </summary>
    internal static partial class SingletonHolder0122
    {
        public static TelvoLio.OutsideProcesses.CompleteFromOutSideProcess Get() { return new TelvoLio.OutsideProcesses.CompleteFromOutSideProcess(); }
    }
}
