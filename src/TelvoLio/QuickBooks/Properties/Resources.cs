namespace TelvoLio.QuickBooks.Properties
{
    /// <summary>
    /// The texts the QuickBooks mapping window takes from its resources (the .resx is not in the tree; written from the
    /// callers in ManageQBMappings and the schema): the sort of the item grid by the columns whose sort boxes hold text
    /// ({0} the box's Tag, the column; {1} its text), and the manufacturers the manufacturer tab lists.
    /// </summary>
    internal static class Resources
    {
        internal static string Mappings_SQL_orderby => "[{0}] ASC";

        internal static string Mappings_SQL_orderby_2 => ", [{0}] ASC";

        internal static string ManageMappings_SQL_manufacturers => "SELECT idManufacturer, manu FROM lkup_manufacturers ORDER BY manu";
    }
}
