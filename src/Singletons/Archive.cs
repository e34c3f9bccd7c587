namespace Singletons
{
    // Helper call: a date as text in the given format.
    internal static partial class Archive
    {
        public static string Call(ref System.DateTime date, string format) => date.ToString(format);
        public static string Invoke(ref System.DateTime date, string format) => date.ToString(format);
        public static string Run(ref System.DateTime date, string format) => date.ToString(format);
    }
}
