using System;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: whether two dates are the same (record.DateNICSCheck == dtmToday.Date in the readable windows).
    internal static class SelfHolder031
    {
        public static bool Call(DateTime a, DateTime b) => a == b;
        public static bool InvokeStatic(DateTime a, DateTime b) => a == b;
        public static bool Invoke(DateTime a, DateTime b) => a == b;
    }
}
