namespace DataAccess
{
    // Helper call: the record id an inquiry detail window shows.
    internal static class Singleton073
    {
        public static int Call(TelvoLio.ManInquire.ManInquiryDetail form) => form.Id;
    }
}
