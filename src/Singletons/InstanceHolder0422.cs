namespace Singletons
{
    /// <summary>
    /// The colour of a highlighted point: the system's highlight colour.
    /// </summary>
    internal static partial class InstanceHolder0422
    {
        public static System.Drawing.Color Call() { return System.Drawing.SystemColors.Highlight; }
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Empty; }
    }
}
