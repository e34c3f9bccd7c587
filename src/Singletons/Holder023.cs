namespace Singletons
{
    // Helper call: sets whether tabbing stops on a control.
    internal static partial class Holder023
    {
        public static void Invoke(System.Windows.Forms.Control control, bool tabStop) => control.TabStop = tabStop;
    }
}
