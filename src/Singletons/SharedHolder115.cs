namespace Singletons
{
    // Helper call: sets a control's text.
    internal static partial class SharedHolder115
    {
        public static void Invoke(System.Windows.Forms.Control control, string text) => control.Text = text;
    }
}
