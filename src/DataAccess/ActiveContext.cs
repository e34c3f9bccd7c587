namespace DataAccess
{
    // Helper call: a new manufacturing inquiry detail window.
    internal static class ActiveContext
    {
        public static TelvoLio.ManInquire.ManInquiryDetail Call() => new TelvoLio.ManInquire.ManInquiryDetail();
    }
}
