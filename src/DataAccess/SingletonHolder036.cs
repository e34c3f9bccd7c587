namespace DataAccess
{
    // Helper call: the number of characters of a text.
    internal static class SingletonHolder036
    {
        public static int Call(string text) => text.Length;
        public static int Invoke(string text) => text.Length;
    }
}
