namespace Singletons
{
    // Helper call: the current item.
    internal static partial class Holder085
    {
        public static string Invoke(System.Collections.Generic.IEnumerator<string> items) => items.Current;
    }
}
