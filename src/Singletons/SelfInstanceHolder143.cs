namespace Singletons
{
    // Helper call: a control's name.
    internal static partial class SelfInstanceHolder143
    {
        public static string Invoke(System.Windows.Forms.Control control) => control.Name;
    }
}
