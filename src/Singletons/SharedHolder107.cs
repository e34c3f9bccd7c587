namespace Singletons
{
    // Helper call: how many book entries already hold the serial number (DataAccess.checkDupSerial).
    internal static partial class SharedHolder107
    {
        public static int Invoke(TelvoLio.DataAccess data, string serialNumber) => data.checkDupSerial(serialNumber);
    }
}
