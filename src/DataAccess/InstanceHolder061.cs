namespace DataAccess
{
    // Helper call: reads a date from text (DateTime.TryParse).
    internal static class InstanceHolder061
    {
        public static bool Call(string text, ref System.DateTime result) => System.DateTime.TryParse(text, out result);
    }
}
