namespace Singletons
{
    // Helper call: shows a prepared desktop alert.
    internal static partial class SharedHolder12
    {
        public static void Invoke(System.Action alert) => alert();
    }
}
