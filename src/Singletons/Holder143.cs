namespace Singletons
{
    // Helper call: moves to the next item.
    internal static partial class Holder143
    {
        public static bool Invoke(System.Collections.IEnumerator items) => items.MoveNext();
    }
}
