namespace Singletons
{
    // Helper call: names a table (the name SqlUpdateDataTable writes it under).
    internal static partial class InstanceHolder44
    {
        public static void Invoke(System.Data.DataTable table, string name) => table.TableName = name;
    }
}
