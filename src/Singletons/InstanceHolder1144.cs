using System.Data;

namespace Singletons
{
    /// <summary>
    /// Makes the assembly disposition window.
    /// </summary>
    internal static class InstanceHolder1144
    {
        public static TelvoLio.AssemblyDispose.AssemblyDisposition Get(bool fullFFL, bool stickyDate, bool dymo, int userId, DataTable storeInfo, bool sound, string machineId, bool connected, bool nfaFeature)
        {
            return new TelvoLio.AssemblyDispose.AssemblyDisposition(fullFFL, stickyDate, dymo, userId, storeInfo, sound, machineId, connected, nfaFeature);
        }
    }
}
