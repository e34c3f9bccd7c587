namespace Singletons
{
    /// <summary>
    /// The colour of a cell longer than its column allows.
    /// </summary>
    internal static partial class Holder024
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Orange; }
    }
}
