namespace App.Payments.Receipts
{
    // Helper call: a value as a yes/no (Convert.ToBoolean).
    internal static partial class CobaltLantern
    {
        public static bool Call(object value) => System.Convert.ToBoolean(value);
        public static bool Get(object value) => System.Convert.ToBoolean(value);
    }
}
