using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// Puts a firearm in stock on the list of firearms of a 4473 (the TempFirearm table, p_Insert_TempFirearm).
    /// </summary>
    public static class StockingNumber
    {
        public static void Add(DataAccess data, AvailableSN_Model firearm)
        {
            data.InsertTempFirearms(firearm);
        }
    }
}
