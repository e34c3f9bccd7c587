namespace Singletons
{
    /// <summary>
    /// The colour of a serial number already in inventory or twice in the file.
    /// </summary>
    internal static partial class InstanceHolder0110
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.LightBlue; }
    }
}
