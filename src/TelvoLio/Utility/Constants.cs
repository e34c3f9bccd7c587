using System;

namespace TelvoLio.Utility
{
    /// <summary>
    /// Fixed values Global reads (written from its callers). Their values are not in the files shipped, so reading one
    /// says so plainly.
    /// </summary>
    public static class Constants
    {
        /// <summary>The tag of a status button whose counter is hidden (not a number, so its count is not read back).</summary>
        public const string MENU_HIDE = "MENU_HIDE";

        /// <summary>The step through the status button columns: every column.</summary>
        public const int PROGRESS_UPDATE_INCREMENT = 1;

        /// <summary>The connection to the licence database (Global._IsPawnBroker).</summary>
        public static DBConnect LicenseDB
        {
            get { throw new NotSupportedException("Constants.LicenseDB is not shipped (the licence database's catalog)"); }
        }

        /// <summary>
        /// The QuickBooks connection string with placeholders {0} company file, {1} password, {2} user name, under the
        /// provider's own keys (QuickBooksConnectionStringBuilder: Company File, Password, User); each value is quoted, so a
        /// path or password may hold spaces and semicolons. It names no URL: the settings give none, and without one the
        /// provider reaches the QuickBooks of this machine.
        /// </summary>
        public const string QuickbooksConnectionStringFormat = "Company File=\"{0}\";Password=\"{1}\";User=\"{2}\"";
    }
}
