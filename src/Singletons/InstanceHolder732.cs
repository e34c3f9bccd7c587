namespace Singletons
{
    /// <summary>
    /// The colour of a required cell left empty.
    /// </summary>
    internal static partial class InstanceHolder732
    {
        public static System.Drawing.Color Invoke() { return System.Drawing.Color.LightCoral; }
    }
}
