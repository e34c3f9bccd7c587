using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: writes the record back (dataAccess.UpdateF4473(record) in the readable windows; true when a row changed).
    internal static class InstanceHolder066
    {
        public static bool Invoke(DataAccess dataAccess, F4473 record) => dataAccess.UpdateF4473(record);
        public static bool Call(DataAccess dataAccess, F4473 record) => dataAccess.UpdateF4473(record);
    }
}
