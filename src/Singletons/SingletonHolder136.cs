namespace Singletons
{
    // Helper call: a string in upper case.
    internal static partial class SingletonHolder136
    {
        public static string Invoke(string text) => text.ToUpper();
        public static string Call(string text) => text.ToUpper();
    }
}
