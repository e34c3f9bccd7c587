using System.Collections.Generic;
using System.Data;

namespace Singletons
{
    /// <summary>
    /// Makes the assembly acquisition window.
    /// </summary>
    internal static class BaseFormHolder
    {
        public static TelvoLio.AssemblyAcquire.BaseForm Get(bool fullFFL, bool stickyDate, bool dymo, int userId, List<string> borderStates, DataTable storeInfo, bool sound, bool dros, string machineId, string restored, bool connected)
        {
            return new TelvoLio.AssemblyAcquire.BaseForm(fullFFL, stickyDate, dymo, userId, borderStates, storeInfo, sound, dros, machineId, restored, connected);
        }
    }
}
