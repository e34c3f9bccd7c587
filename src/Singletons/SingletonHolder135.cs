namespace Singletons
{
    // Helper call: the form that holds a control.
    internal static partial class SingletonHolder135
    {
        public static System.Windows.Forms.Form Get(System.Windows.Forms.Control control) => control.FindForm();
        public static System.Windows.Forms.Form Call(System.Windows.Forms.Control control) => control.FindForm();
    }
}
