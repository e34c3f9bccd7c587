namespace App.Payments.Receipts
{
    // Helper call: a new signature capture of a kind for a 4473.
    internal static partial class Sentinel053
    {
        public static TelvoLio.Signing.CaptureSignature Get(TelvoLio.Signing.SignatureType type, int formId, bool selectType) => new TelvoLio.Signing.CaptureSignature(type, formId, selectType);
    }
}
