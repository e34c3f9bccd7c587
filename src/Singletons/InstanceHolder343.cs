namespace Singletons
{
    /// <summary>
    /// The entries of a list as an array.
    /// </summary>
    internal static partial class InstanceHolder343
    {
        public static string[] Invoke(System.Collections.Generic.List<string> list) { return list.ToArray(); }
    }
}
