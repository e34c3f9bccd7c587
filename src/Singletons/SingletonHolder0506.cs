namespace Singletons
{
    /// <summary>
    /// A transparent background.
    /// </summary>
    internal static partial class SingletonHolder0506
    {
        public static System.Drawing.Color Run() { return System.Drawing.Color.Transparent; }
    }
}
