namespace TelvoLio.Inquire
{
    /// <summary>The kinds an inquiry window is opened for (the electronic 4473 window names them).</summary>
    public static class Dictionary
    {
        public enum InquiryType
        {
            INQUIRY
        }

        public enum InquiryFormType
        {
            NONE
        }

        public enum InquiryLogType
        {
            NONE
        }
    }

    /// <summary>What the disposition windows ask of the inquiry window: its form by kind, and the rematch after they changed the records.</summary>
    public partial class Inquiry
    {
        /// <summary>The window for a kind of inquiry, opened with the session's values as the other openers pass them.</summary>
        public Inquiry(Dictionary.InquiryType inquiryType, Dictionary.InquiryFormType formType, Dictionary.InquiryLogType logType)
            : base(Global._UseDROS, Global.Restored, Global._DYMO)
        {
            InquiryType = inquiryType;
            FormType = formType;
            LogType = logType;
        }

        public Dictionary.InquiryType InquiryType { get; private set; }

        public Dictionary.InquiryFormType FormType { get; private set; }

        public Dictionary.InquiryLogType LogType { get; private set; }

        /// <summary>Rematches the open inquiry with the changed records: the window is redrawn when refresh is set.</summary>
        public void MatchBookings(bool refresh)
        {
            if (refresh)
            {
                Refresh();
            }
        }

        /// <summary>The same rematch under the name the gunsmith return window calls it.</summary>
        public void RefreshDataGrid(bool refresh)
        {
            MatchBookings(refresh);
        }

        /// <summary>The same rematch under the name the electronic 4473 window calls it.</summary>
        public void RefreshData(bool refresh)
        {
            MatchBookings(refresh);
        }

        /// <summary>The same rematch under the name the FFL disposition window calls it (Show with the refresh flag).</summary>
        public void Show(bool refresh)
        {
            MatchBookings(refresh);
        }

        /// <summary>The rematch after a disposition, under the name the Form 3 disposition window calls it.</summary>
        public void ClearDataforNewQuery()
        {
            MatchBookings(true);
        }
    }
}
