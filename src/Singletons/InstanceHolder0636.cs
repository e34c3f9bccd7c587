namespace Singletons
{
    /// <summary>
    /// A check mark as the value stored for it.
    /// </summary>
    internal static partial class InstanceHolder0636
    {
        public static object Call(bool value) { return value; }
    }
}
