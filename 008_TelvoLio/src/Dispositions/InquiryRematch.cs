using TelvoLio.Inquire;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// What the disposition windows ask of an open inquiry window after they changed the records.
    /// The inquiry window (012's Inquiry) holds no such member yet; written here from the calls, as
    /// an extension, so that a member of the window itself takes its place once it has one.
    /// </summary>
    internal static class InquiryRematch
    {
        /// <summary>Rematches the open inquiry with the changed records: the window is redrawn when refresh is set.</summary>
        public static void MatchBookings(this Inquiry inquiry, bool refresh)
        {
            if (refresh)
            {
                inquiry.Refresh();
            }
        }

        /// <summary>The same rematch under the name the gunsmith return window calls it.</summary>
        public static void RefreshDataGrid(this Inquiry inquiry, bool refresh)
        {
            MatchBookings(inquiry, refresh);
        }
    }
}
