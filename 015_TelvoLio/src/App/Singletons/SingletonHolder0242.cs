using System;

namespace App.Singletons
{
    // Helper call: the save of the manual 4473 record. What it does is not known from its callers, so it says so when called.
    internal static class SingletonHolder0242
    {
        public static void Invoke(TelvoLio.DBConnect database, int formId, string storeCode, string customerName, string documentNumber) => throw new NotSupportedException("helper call SingletonHolder0242.Invoke: its target is not known from its callers");
    }
}
