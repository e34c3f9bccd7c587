namespace App.Singletons
{
    // Helper call: the update made after the manual 4473 record is saved: the record's status row gets its comment and
    // status code (the same update as Processing.UpdatePosTransaction, which the acknowledgement window makes).
    internal static class StaticHolder98
    {
        public static bool Invoke(TelvoLio.DBConnect database, int formId, string text, int value) => TelvoLio.Form4473.Processing.UpdatePosTransaction(database, formId, text, value);
    }
}
