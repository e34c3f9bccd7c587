using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>The store record of the transfer report (written from CTFirearm, its caller).</summary>
    public static class StoreController
    {
        public static Store_Model GetStore(DataAccess dataAccess)
        {
            return dataAccess.GetStore();
        }
    }
}
