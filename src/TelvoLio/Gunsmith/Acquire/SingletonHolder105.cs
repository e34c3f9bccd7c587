namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: a date in short form.
    internal static partial class SingletonHolder105
    {
        public static string Call(ref System.DateTime date) => date.ToShortDateString();
    }
}
