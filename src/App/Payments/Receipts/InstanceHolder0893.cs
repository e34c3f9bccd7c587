namespace App.Payments.Receipts
{
    // Helper call: sets the buyer's first name of a 4473.
    internal static partial class InstanceHolder0893
    {
        public static void Invoke(TelvoLio.Models.F4473 form, string value) => form.Buyer_First_Name = value;
    }
}
