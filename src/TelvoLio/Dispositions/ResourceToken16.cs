namespace TelvoLio.Dispositions
{
    // Helper call: the number of NFA forms stored (NFA_Forms), the count the window numbers NFA dispositions by.
    internal static partial class ResourceToken16
    {
        public static int Invoke(DBConnect db) => db.QueryValue<int>("SELECT COUNT(*) FROM dbo.[NFA_Forms]", null);
    }
}
