namespace Singletons
{
    /// <summary>
    /// Moves the focus to a control.
    /// </summary>
    internal static partial class Cedar
    {
        public static bool Invoke(System.Windows.Forms.Control control) { return control.Focus(); }
    }
}
