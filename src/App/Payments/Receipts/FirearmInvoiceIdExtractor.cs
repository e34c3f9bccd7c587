namespace App.Payments.Receipts
{
    // Helper call: the id of a firearm on a 4473, as the invoice lists it.
    internal static partial class FirearmInvoiceIdExtractor
    {
        public static int Run(TelvoLio.Models.TempFirearm_Model firearm) => firearm.firearm_id;
    }
}
