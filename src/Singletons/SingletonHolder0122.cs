namespace Singletons
{
    // Helper call: a combo's data source.
    internal static partial class SingletonHolder0122
    {
        public static object Invoke(System.Windows.Forms.ComboBox combo) => combo.DataSource;
    }
}
