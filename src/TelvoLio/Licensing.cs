using TelvoLio.License;

namespace TelvoLio
{
    /// <summary>The licence state the main window's update and status checks and the vendor report ask for (written from their callers).</summary>
    public static class Licensing
    {
        /// <summary>Whether the stored subscription is active (licensed).</summary>
        public static bool IsActive()
        {
            using (Subscription subscription = new Subscription())
                return subscription.IsActive;
        }

        /// <summary>
        /// The subscription the status line shows: a message broadcast by the maker's service when there is one. That
        /// service is not shipped, so it is the stored subscription.
        /// </summary>
        public static Subscription GetBroadcast()
        {
            return new Subscription();
        }

        /// <summary>The program's licence as the vendor report asks it.</summary>
        public static class LicenseController
        {
            /// <summary>The features of the session's licence (LicenseProvider).</summary>
            public static LicenseFeatures TelvoLioLicense()
            {
                return LicenseProvider.Instance.Get();
            }
        }
    }
}
