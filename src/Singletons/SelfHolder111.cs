using System.Data;

namespace Singletons
{
    /// <summary>
    /// Makes the manual 4473 window.
    /// </summary>
    internal static class SelfHolder111
    {
        public static TelvoLio.Form4473.Manual4473 Invoke(DataTable storeInfo, bool stickyDate, int userId)
        {
            return new TelvoLio.Form4473.Manual4473(storeInfo, stickyDate, userId);
        }
    }
}
