namespace TelvoLio.Dispositions
{
    // Helper call: whether the record's QuickBooks entry is posted already (QuickBooks_Key: P1 the record, P5 2 once posted, as the receipt's save marks it).
    internal static partial class InstanceHolder0814
    {
        public static bool Run(DBConnect db, int recordId) => db.QueryValue<int>("SELECT COUNT(*) FROM dbo.[QuickBooks_Key] WHERE [P1] = @recordId AND [P5] = '2'", new { recordId = recordId.ToString() }) > 0;
    }
}
