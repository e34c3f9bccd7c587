namespace Singletons
{
    // Helper call: the current item of an enumeration (rows of a table, open windows).
    internal static partial class SingletonHolder105
    {
        public static object Invoke(System.Collections.IEnumerator items) => items.Current;
    }
}
