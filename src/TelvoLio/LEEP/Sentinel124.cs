using System;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: the day of a date and time (dtmToday.Date in the readable windows).
    internal static class Sentinel124
    {
        public static DateTime Call(ref DateTime value) => value.Date;
        public static DateTime InvokeStatic(ref DateTime value) => value.Date;
        public static DateTime Invoke(ref DateTime value) => value.Date;
    }
}
