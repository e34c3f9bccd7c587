namespace Singletons
{
    /// <summary>
    /// Hooks a handler to a control's text changes.
    /// </summary>
    internal static partial class ControlEventHolder
    {
        public static void Invoke(System.Windows.Forms.Control control, System.EventHandler handler) { control.TextChanged += handler; }
    }
}
