namespace Singletons
{
    // Helper call: a date in short form.
    internal static partial class DefaultHolder126
    {
        public static string Apply(ref System.DateTime date) => date.ToShortDateString();
    }
}
