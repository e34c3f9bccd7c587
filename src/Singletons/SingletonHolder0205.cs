namespace Singletons
{
    /// <summary>
    /// The colour of an unknown firearm type.
    /// </summary>
    internal static partial class SingletonHolder0205
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Plum; }
    }
}
