using System.Data;

namespace Singletons
{
    /// <summary>
    /// Makes the manufacturing disposition window.
    /// </summary>
    internal static class InstanceHolder0824
    {
        public static TelvoLio.ManDispose.ManufactureDispose Get(int userId, bool dymo, string machineId, DataTable storeInfo, bool nfaFeature)
        {
            return new TelvoLio.ManDispose.ManufactureDispose(userId, dymo, machineId, storeInfo, nfaFeature);
        }
    }
}
