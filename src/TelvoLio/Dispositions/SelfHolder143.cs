namespace TelvoLio.Dispositions
{
    // Helper call: the number of 4473s stored (F4473).
    internal static partial class SelfHolder143
    {
        public static int Invoke(DBConnect db) => db.QueryValue<int>("SELECT COUNT(*) FROM dbo.[F4473]", null);
    }
}
