namespace TelvoLio.Dispositions
{
    // Helper call: the row filter of a view.
    internal static partial class InstanceHolder064
    {
        public static void Assign(System.Data.DataView view, string filter) => view.RowFilter = filter;
    }
}
