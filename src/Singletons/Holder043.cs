namespace Singletons
{
    // Helper call: text read as true/false.
    internal static partial class Holder043
    {
        public static bool Get(string text) => System.Convert.ToBoolean(text);
        public static bool Call(string text) => System.Convert.ToBoolean(text);
    }
}
