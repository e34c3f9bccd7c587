namespace App.Payments.Receipts
{
    // Helper call: whether a stored setting holds a value (DataAccess.CheckSetting).
    internal static partial class AmberGateway
    {
        public static bool Invoke(TelvoLio.DataAccess data, string name, string value) => data.CheckSetting(name, value);
    }
}
