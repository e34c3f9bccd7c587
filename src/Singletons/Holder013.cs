namespace Singletons
{
    // Helper call: the licence number rule of a passed licence date: the long number.
    internal static partial class Holder013
    {
        public static string Evaluate() => "Long";
        public static string Invoke() => "Long";
    }
}
