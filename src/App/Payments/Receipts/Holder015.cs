namespace App.Payments.Receipts
{
    // Helper call: the transfer receipt's dialog.
    internal static partial class Holder015
    {
        public static TelvoLio.Dispositions.TransferReciept Get() => new TelvoLio.Dispositions.TransferReciept();
    }
}
