using System;

namespace TelvoLio.NFA
{
    // Helper call: a new data access object.
    internal static class Marker097
    {
        public static DataAccess Execute() => new DataAccess();
    }
}
