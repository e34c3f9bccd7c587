/*
 * Declares two enums: eleven firearm combo kinds and three database catalogs.
 */
namespace TelvoLio.AssemblyAcquire
{

    public enum ComboTypeFirearmsEnum
    {
        Sku,
        Manufacturer,
        Importer,
        Model,
        FirearmType,
        CaliberGauge,
        Description,
        Vendor,
        Customer,
        COO,
        /// <summary>
        /// Blank is last, so its implicit value is 10.
        /// </summary>
        Blank,
    }

    public enum DBCatalogEnum
    {
        TelvoLio,
        Manufacturing,
        Inventory
    }
}
