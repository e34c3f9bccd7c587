namespace Singletons
{
    // Helper call: the combo's place in the tab order.
    internal static partial class Holder011
    {
        public static int Invoke(System.Windows.Forms.Control control) => control.TabIndex;
    }
}
