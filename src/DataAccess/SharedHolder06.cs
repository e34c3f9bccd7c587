namespace DataAccess
{
    // Helper call: sets the record id an inquiry detail window shows.
    internal static class SharedHolder06
    {
        public static void Call(TelvoLio.ManInquire.ManInquiryDetail form, int id) => form.Id = id;
        public static void Invoke(TelvoLio.ManInquire.ManInquiryDetail form, int id) => form.Id = id;
    }
}
