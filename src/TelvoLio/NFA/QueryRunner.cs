using System;

namespace TelvoLio.NFA
{
    // Helper call: marks the request submitted (its Forms_NFA row's date_submitted) before its eForm pages are filled.
    internal static class QueryRunner
    {
        public static void Invoke(DBConnect database, string key) => database.DoUpdate("UPDATE Forms_NFA SET date_submitted = GETDATE() WHERE formid = @para_1", Convert.ToInt32(key));
    }
}
