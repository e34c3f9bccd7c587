namespace Singletons
{
    // Helper call: a control's parent.
    internal static partial class SingletonHolder033
    {
        public static System.Windows.Forms.Control Invoke(System.Windows.Forms.Control control) => control.Parent;
    }
}
