using System;
using System.Data;

namespace TelvoLio
{
    /// <summary>
    /// The list of (ItemID, Customer_ID) rows DBConnect.InsertFirearms_NFA links. Which list it is
    /// is not known from its one caller, so it says so when called.
    /// </summary>
    internal static class DataTableBuilder
    {
        public static DataTable GetLitsItems()
        {
            throw new NotSupportedException("DataTableBuilder.GetLitsItems: which list it returns is not known from its callers");
        }
    }
}
