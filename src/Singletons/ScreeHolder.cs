namespace Singletons
{
    /// <summary>
    /// A control's height.
    /// </summary>
    internal static partial class ScreeHolder
    {
        public static int Invoke(System.Windows.Forms.Control control) { return control.Height; }
    }
}
