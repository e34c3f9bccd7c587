namespace TelvoLio.Core.Properties
{
    /// <summary>
    /// Names the mapping panels take from the program's core resources (the .resx is not in the tree; written from the
    /// caller, QBCustomerUC): the catalog that holds the QuickBooks link tables (QBCustomersxRef, QBItemsxRef,
    /// QBVendorsxRef), which is the program's own database.
    /// </summary>
    internal static class Resources
    {
        internal static string QBMappingDB3 => "telvolio";
    }
}
