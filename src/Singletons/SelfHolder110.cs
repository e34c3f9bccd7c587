using System.Data;
using TelvoLio;

namespace Singletons
{
    /// <summary>
    /// The store information table of the session. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class SelfHolder110
    {
        public static DataTable Invoke()
        {
            return Global._StoreInfoDT;
        }

        public static DataTable Call()
        {
            return Global._StoreInfoDT;
        }

        public static DataTable Get()
        {
            return Global._StoreInfoDT;
        }

        public static DataTable Run()
        {
            return Global._StoreInfoDT;
        }

        public static DataTable GetLicenseTable()
        {
            return Global._StoreInfoDT;
        }
    }
}
