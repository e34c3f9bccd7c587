namespace TelvoLio.VendorReport
{
    /// <summary>The rematch after a disposition (MatchBookings) under the names the FFL and Form 3 disposition windows call it.</summary>
    public partial class ReferenceReport
    {
        public void Show(bool refresh)
        {
            MatchBookings(refresh);
        }

        public void ClearDataforNewQuery()
        {
            MatchBookings(true);
        }
    }
}
