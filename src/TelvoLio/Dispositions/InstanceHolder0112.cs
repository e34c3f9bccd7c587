namespace TelvoLio.Dispositions
{
    // Helper call: the entry of a list at an index.
    internal static partial class InstanceHolder0112
    {
        public static string Invoke(System.Collections.Generic.List<string> list, int index) => list[index];
    }
}
