namespace DataAccess
{
    // Helper call: the current item of a binding manager.
    internal static class InstanceHolder089
    {
        public static object Invoke(System.Windows.Forms.BindingManagerBase manager) => manager.Current;
    }
}
