using System;
using TelvoLio.Models;

namespace TelvoLio.NFA
{
    // Helper call: the store's record.
    internal static class SingletonHolder0323
    {
        public static Store_Model Invoke(DataAccess dataAccess) => dataAccess.GetStore();
    }
}
