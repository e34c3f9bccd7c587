namespace TelvoLio.License
{
    /// <summary>The licence state the main window's update and status checks ask for (written from its callers).</summary>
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
    }
}
