namespace Singletons
{
    /// <summary>
    /// Brings a picture in front of the others.
    /// </summary>
    internal static partial class InstanceHolder0045
    {
        public static void Apply(System.Windows.Forms.Control control) { control.BringToFront(); }
    }
}
