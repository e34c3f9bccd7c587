namespace Singletons
{
    // Helper call: the form a control sits on.
    internal static partial class Holder049
    {
        public static System.Windows.Forms.Form Call(System.Windows.Forms.ContainerControl control) => control.ParentForm;
    }
}
