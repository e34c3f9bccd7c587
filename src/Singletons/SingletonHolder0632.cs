namespace Singletons
{
    // Helper call: whether two strings are equal.
    internal static partial class SingletonHolder0632
    {
        public static bool InvokeStatic(string a, string b) => a == b;
        public static bool Apply(string a, string b) => a == b;
        public static bool Call(string a, string b) => a == b;
        public static bool Invoke(string a, string b) => a == b;
        public static bool Run(string a, string b) => a == b;
    }
}
