namespace Singletons
{
    // Helper call: shows or hides an open inquiry window.
    internal static partial class InquiryHolder
    {
        public static void Invoke(TelvoLio.Inquire.Inquiry inquiry, bool visible) => inquiry.Visible = visible;
    }
}
