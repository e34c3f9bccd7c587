namespace Singletons
{
    // Helper call: saves the acquisition's own record (row 0 of its table) under its id (DataAccess.SaveAcquisition).
    internal static partial class SingletonHolder029
    {
        public static void Invoke(TelvoLio.DataAccess data, System.Data.DataTable acquisition, int acquireId) => data.SaveAcquisition(acquisition, acquireId);
    }
}
