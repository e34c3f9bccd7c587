namespace App.Payments.Receipts
{
    // Helper call: the dealer's signature of a 4473.
    internal static partial class SingletonHolder040
    {
        public static byte[] Invoke(TelvoLio.Models.F4473 form) => form.FFL_Signature;
    }
}
