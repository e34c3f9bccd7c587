namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: whether two strings are equal.
    internal static partial class SingletonHolder0702
    {
        public static bool Call(string a, string b) => a == b;
    }
}
