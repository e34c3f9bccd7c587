namespace App.Payments.Receipts
{
    internal static partial class InstanceHolder0313
    {
        public static void Run(TelvoLio.Models.F4473 form, string value) => Invoke(form, value);
    }
}
