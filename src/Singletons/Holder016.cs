namespace Singletons
{
    // Helper call: whether two strings differ.
    internal static partial class Holder016
    {
        public static bool Call(string a, string b) => a != b;
    }
}
