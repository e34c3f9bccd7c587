namespace Singletons
{
    /// <summary>
    /// Sets the image a reflection image shows.
    /// </summary>
    internal static partial class MirePoolHolder
    {
        public static void Apply(DevComponents.DotNetBar.Controls.ReflectionImage image, System.Drawing.Image picture) { image.Image = picture; }
        public static void Call(DevComponents.DotNetBar.Controls.ReflectionImage image, System.Drawing.Image picture) { image.Image = picture; }
    }
}
