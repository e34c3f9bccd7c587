/*
 * Exposes three boolean checks that each follow the same sequence: get a TelvoLio.DBConnect, pass
 * it with a fixed string to InstanceHolder0172, run the same query through Token084, then decide
 * from the lookup's result. The checks differ only in which table indices they use, and they share
 * no state, so every call builds its own connection.
 */
namespace DataAccess
{
    internal static class LicenseChecks
    {
        /// <summary>
        /// If the lookup, passed through SingletonHolder18 and then InstanceHolder0413, gives zero,
        /// the answer comes from InstanceHolder0733 on the same connection; otherwise it is whether
        /// NumberTable entry 16 is nonzero.
        /// </summary>
        public static bool IsActivated()
        {
            TelvoLio.DBConnect connection = InstanceHolder27.Invoke(StringTable.Get(1));
            InstanceHolder0172.Invoke(connection, StringTable.Get(18));
            string query = StringTable.Get(45);
            var lookup = Token084.Invoke(
                connection,
                query,
                NumberTable.Get(4),
                NumberTable.Get(8),
                StringTable.Get(261),
                StringTable.Get(292),
                "",
                NumberTable.Get(12) != 0
            );
            if (InstanceHolder0413.Invoke(SingletonHolder18.Invoke(lookup)) == 0)
            {
                return InstanceHolder0733.Invoke(connection, StringTable.Get(309));
            }
            return NumberTable.Get(16) != 0;
        }

        /// <summary>
        /// Follows the same steps as IsActivated, but uses NumberTable entries 24, 28, 32 and 36
        /// and StringTable entries 447 and 460.
        /// </summary>
        public static bool IsTrialValid()
        {
            TelvoLio.DBConnect connection = InstanceHolder27.Invoke(StringTable.Get(1));
            InstanceHolder0172.Invoke(connection, StringTable.Get(18));
            string query = StringTable.Get(45);
            var lookup = Token084.Invoke(
                connection,
                query,
                NumberTable.Get(24),
                NumberTable.Get(28),
                StringTable.Get(261),
                StringTable.Get(447),
                "",
                NumberTable.Get(32) != 0
            );
            if (InstanceHolder0413.Invoke(SingletonHolder18.Invoke(lookup)) == 0)
            {
                return InstanceHolder0733.Invoke(connection, StringTable.Get(460));
            }
            return NumberTable.Get(36) != 0;
        }

        /// <summary>
        /// Follows the same steps again; here Token084 also gets StringTable entry 594 instead of
        /// 261, and the zero branch uses entry 624.
        /// </summary>
        public static bool IsSubscriptionActive()
        {
            TelvoLio.DBConnect connection = InstanceHolder27.Invoke(StringTable.Get(1));
            InstanceHolder0172.Invoke(connection, StringTable.Get(18));
            string query = StringTable.Get(45);
            var lookup = Token084.Invoke(
                connection,
                query,
                NumberTable.Get(44),
                NumberTable.Get(48),
                StringTable.Get(594),
                StringTable.Get(609),
                "",
                NumberTable.Get(52) != 0
            );
            if (InstanceHolder0413.Invoke(SingletonHolder18.Invoke(lookup)) == 0)
            {
                return InstanceHolder0733.Invoke(connection, StringTable.Get(624));
            }
            return NumberTable.Get(56) != 0;
        }
    }
}
