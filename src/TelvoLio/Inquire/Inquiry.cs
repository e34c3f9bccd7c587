namespace TelvoLio.Inquire
{
    /// <summary>
    /// The newer inquiry window, chosen over OldInquiry by the AcquireIndividual setting: it is the inquiry window
    /// OldInquiry, opened with the same session values, with the rematch the disposition windows call
    /// (Inquiry.Dispositions).
    /// </summary>
    public partial class Inquiry : OldInquiry
    {
        public Inquiry(bool UseDROS, string Restored, bool DYMO) : base(UseDROS, Restored, DYMO)
        {
        }
    }
}
