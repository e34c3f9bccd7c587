using System.Windows.Forms;
using TelvoLio.Models;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the 4473 record with this id (currentForm = dataAccess.GetF4473(id) in the readable windows).
    internal static class SingletonHolder106
    {
        public static F4473 Invoke(DataAccess dataAccess, int id) => dataAccess.GetF4473(id);
        public static F4473 Call(DataAccess dataAccess, int id) => dataAccess.GetF4473(id);
    }
}
