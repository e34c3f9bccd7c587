namespace App.Payments.Receipts
{
    // Helper call: stores a 4473 and gives its id (DataAccess.SaveF4473: a new record is inserted and gets its id).
    internal static partial class InstanceHolder1263
    {
        public static int Invoke(TelvoLio.DataAccess data, TelvoLio.Models.F4473 form) { data.SaveF4473(form); return form.ID; }
    }
}
