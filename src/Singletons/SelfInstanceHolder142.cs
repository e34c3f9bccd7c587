namespace Singletons
{
    // Helper call: a control's text.
    internal static partial class SelfInstanceHolder142
    {
        public static string Invoke(System.Windows.Forms.Control control) => control.Text;
    }
}
