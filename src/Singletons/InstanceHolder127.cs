namespace Singletons
{
    // Helper call: whether two strings are equal.
    internal static partial class InstanceHolder127
    {
        public static bool Invoke(string a, string b) => string.Equals(a, b);
    }
}
