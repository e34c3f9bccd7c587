namespace App.Payments.Receipts
{
    // Helper call: the firearms entered on a 4473 (its TempFirearm rows).
    internal static partial class SelfHolder142
    {
        public static System.Collections.Generic.List<TelvoLio.Models.TempFirearm_Model> Invoke(TelvoLio.DataAccess data, int formId) => data.GetTempFirearmsByID(formId);
    }
}
