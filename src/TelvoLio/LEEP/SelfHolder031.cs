using System;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: whether two dates are the same (record.DateNICSCheck == dtmToday.Date in the readable windows).
    internal static class SelfHolder031
    {
        public static bool Call(DateTime a, DateTime b) => a == b;
        public static bool InvokeStatic(DateTime a, DateTime b) => a == b;
        public static bool c8cd5423c65935eecadbc313423cb9d11(DateTime a, DateTime b) => a == b;
    }
}
