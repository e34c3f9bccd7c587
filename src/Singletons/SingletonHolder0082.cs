namespace Singletons
{
    // Helper call: the length of a string.
    internal static partial class SingletonHolder0082
    {
        public static int Invoke(string text) => text.Length;
    }
}
