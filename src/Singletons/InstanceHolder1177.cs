namespace Singletons
{
    /// <summary>
    /// The colour the edit window flashes its entry box with.
    /// </summary>
    internal static partial class InstanceHolder1177
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.Red; }
    }
}
