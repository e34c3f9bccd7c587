namespace DataAccess
{
    // Helper call: whether a date lies after another (an acquisition dated after today).
    internal static class TextComparer
    {
        public static bool Invoke(System.DateTime first, System.DateTime second) => first > second;
    }
}
