namespace App.Payments.Receipts
{
    internal static partial class Holder029
    {
        public static void Run(TelvoLio.Models.F4473 form, string value) => Invoke(form, value);
    }
}
