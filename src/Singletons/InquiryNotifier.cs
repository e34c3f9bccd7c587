namespace Singletons
{
    // Helper call: shows or hides an open inquiry window (as InquiryHolder in AcquireUC).
    internal static partial class InquiryNotifier
    {
        public static void Invoke(TelvoLio.Inquire.Inquiry inquiry, bool visible) => inquiry.Visible = visible;
    }
}
