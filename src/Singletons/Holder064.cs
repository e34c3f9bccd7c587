namespace Singletons
{
    // Helper call: whether two types are the same.
    internal static partial class Holder064
    {
        public static bool Call(System.Type a, System.Type b) => a == b;
    }
}
