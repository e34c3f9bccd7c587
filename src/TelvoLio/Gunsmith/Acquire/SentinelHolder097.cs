namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a date as text in the given format.
    internal static partial class SentinelHolder097
    {
        public static string Call(ref System.DateTime date, string format) => date.ToString(format);
    }
}
