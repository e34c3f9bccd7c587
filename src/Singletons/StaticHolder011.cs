using System.Data;

namespace Singletons
{
    /// <summary>
    /// Makes the send-to-outside-process window.
    /// </summary>
    internal static class StaticHolder011
    {
        public static TelvoLio.OutsideProcesses.SendOutsideProcess Get(int userId, DataTable storeInfo)
        {
            return new TelvoLio.OutsideProcesses.SendOutsideProcess(userId, storeInfo);
        }
    }
}
