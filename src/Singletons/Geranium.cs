
namespace Singletons
{
    /// <summary>
    /// Makes the receive-from-outside-process (scan) window.
    /// </summary>
    internal static class Geranium
    {
        public static TelvoLio.OutsideProcesses.ReceiveOutsideProcessScan Get(int userId)
        {
            return new TelvoLio.OutsideProcesses.ReceiveOutsideProcessScan(userId);
        }
    }
}
