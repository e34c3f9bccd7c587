namespace Singletons
{
    /// <summary>
    /// No picture.
    /// </summary>
    internal static partial class InstanceHolder0065
    {
        public static System.Drawing.Image Invoke() { return null; }
    }
}
