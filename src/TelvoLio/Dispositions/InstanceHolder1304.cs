namespace TelvoLio.Dispositions
{
    // Helper call: the number of entries of a list.
    internal static partial class InstanceHolder1304
    {
        public static int Invoke(System.Collections.Generic.List<string> list) => list.Count;
    }
}
