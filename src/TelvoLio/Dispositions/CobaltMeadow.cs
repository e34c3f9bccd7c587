namespace TelvoLio.Dispositions
{
    // Helper call: the default view of a table (the view the grid shows).
    internal static partial class CobaltMeadow
    {
        public static System.Data.DataView Resolve(System.Data.DataTable table) => table.DefaultView;
    }
}
