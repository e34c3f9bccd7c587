using System.Data;
using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// The signed-in user's row table.
    /// </summary>
    internal static class InstanceHolder0726
    {
        public static DataTable Invoke()
        {
            return Global._UserInfoDT;
        }

        public static DataTable Run()
        {
            return Global._UserInfoDT;
        }
    }
}
