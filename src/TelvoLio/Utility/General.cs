namespace TelvoLio.Utility
{
    /// <summary>State shared by the windows of one session.</summary>
    public static partial class General
    {
        /// <summary>The id of the user the open window works for (set by the window's constructor).</summary>
        public static int SessionID { get; set; }

        /// <summary>The database server's current date and time (SELECT GETDATE()), read on every access.</summary>
        public static System.DateTime GetCurrentServerDateTime
        {
            get { return System.Convert.ToDateTime(new TelvoLio.DBConnect().GetScalar("SELECT GETDATE()")); }
        }
    }
}
