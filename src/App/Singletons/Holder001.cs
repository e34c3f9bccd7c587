using System;

namespace App.Singletons
{
    // Helper call: deletes the stored manual 4473 record (its F4473 row) of the form id.
    internal static class Holder001
    {
        public static void Invoke(TelvoLio.DBConnect database, int formId) => database.ExecuteNonQuery("DELETE FROM F4473 WHERE id = @para_int_1", false, formId, 0, "", "", 0);
    }
}
