
namespace Singletons
{
    /// <summary>
    /// Makes the receive-from-outside-process window.
    /// </summary>
    internal static class ReceiveOutsideProcessHolder
    {
        public static TelvoLio.OutsideProcesses.ReceiveOutsideProcess Get(int userId)
        {
            return new TelvoLio.OutsideProcesses.ReceiveOutsideProcess(userId);
        }
    }
}
