namespace App.Payments.Receipts
{
    // Helper call: whether documents are kept with the records (Global._UseDocumentsDB: the attach and detach items).
    internal static partial class Holder026
    {
        public static bool Call() => TelvoLio.Global._UseDocumentsDB;
    }
}
