namespace TelvoLio.Dispositions
{
    // Helper call: whether the firearm of that serial number is an NFA firearm (it has a firearms_nfa record).
    internal static partial class InstanceHolder1094
    {
        public static bool Invoke(DBConnect db, string serialNumber) => db.QueryValue<int>("SELECT COUNT(*) FROM dbo.[firearms_nfa] n JOIN dbo.[firearms] f ON f.[id] = n.[FirearmID] WHERE f.[serialnumber] = @serialNumber", new { serialNumber }) > 0;
    }
}
