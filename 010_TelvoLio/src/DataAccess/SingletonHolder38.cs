using System;

namespace DataAccess
{
    // Helper call: a value as text (Convert.ToString; null and DBNull give "").
    internal static class SingletonHolder38
    {
        public static string AsString(object value) => Convert.ToString(value);
    }
}
