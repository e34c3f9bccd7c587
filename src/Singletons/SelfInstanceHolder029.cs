namespace Singletons
{
    // Helper call: joins two values as text.
    internal static partial class SelfInstanceHolder029
    {
        public static string InvokeStatic(object a, object b) => string.Concat(a, b);
    }
}
