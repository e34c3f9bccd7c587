namespace Singletons
{
    // Helper call: walks the label's object names.
    internal static partial class SingletonHolder090
    {
        public static System.Collections.Generic.IEnumerator<string> Invoke(System.Collections.Generic.IEnumerable<string> names) => names.GetEnumerator();
    }
}
