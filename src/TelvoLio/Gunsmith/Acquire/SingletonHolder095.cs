namespace TelvoLio.Gunsmith.Acquire
{
    // Helper call: whether two strings differ.
    internal static partial class SingletonHolder095
    {
        public static bool Call(string a, string b) => a != b;
    }
}
