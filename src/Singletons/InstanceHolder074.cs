namespace Singletons
{
    /// <summary>
    /// The colour of a value missing from the firearm information.
    /// </summary>
    internal static partial class InstanceHolder074
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Khaki; }
    }
}
