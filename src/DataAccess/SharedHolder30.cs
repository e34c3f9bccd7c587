namespace DataAccess
{
    // Helper call: the binding context of a control.
    internal static class SharedHolder30
    {
        public static System.Windows.Forms.BindingContext Invoke(System.Windows.Forms.Control control) => control.BindingContext;
    }
}
