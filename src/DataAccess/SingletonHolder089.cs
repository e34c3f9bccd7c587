namespace DataAccess
{
    // Helper call: the binding manager of a data source and member in a binding context.
    internal static class SingletonHolder089
    {
        public static System.Windows.Forms.BindingManagerBase Invoke(System.Windows.Forms.BindingContext context, object dataSource, string dataMember) => context[dataSource, dataMember];
    }
}
