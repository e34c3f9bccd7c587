namespace Singletons
{
    /// <summary>
    /// Whether a window sees key presses before its controls.
    /// </summary>
    internal static partial class SingletonHolder0874
    {
        public static void Invoke(System.Windows.Forms.Form form, bool value) { form.KeyPreview = value; }
    }
}
