namespace Singletons
{
    // Helper call: brings the panel to the front before it is shown or hidden.
    internal static partial class Holder125
    {
        public static void Invoke(System.Windows.Forms.Control panel) => panel.BringToFront();
    }
}
