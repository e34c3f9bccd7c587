namespace Singletons
{
    /// <summary>
    /// The first character of a text.
    /// </summary>
    internal static partial class InstanceHolder0746
    {
        public static char Invoke(string text) { return text[0]; }
    }
}
