namespace Singletons
{
    // Helper call: moves the focus to a control.
    internal static partial class PairHolder106
    {
        public static bool Invoke(System.Windows.Forms.Control control) => control.Focus();
    }
}
