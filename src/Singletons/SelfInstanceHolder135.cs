namespace Singletons
{
    // Helper call: whether the two texts are equal.
    internal static partial class SelfInstanceHolder135
    {
        public static bool Invoke(string a, string b) => string.Equals(a, b);
    }
}
