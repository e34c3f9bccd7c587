/*
 * Declares two enumerations with implicit values: one names firearm record fields for combo
 * choices, the other names two database catalogs.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using EASendMail;
using TelvoLio.Utility;

namespace TelvoLio.Gunsmith.Acquire
{
    /// <summary>
    /// Values count up from zero, so Sku is 0 and Customer is 8; inserting a member renumbers every
    /// later one.
    /// </summary>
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
        Customer
    }

    public enum DBCatalogEnum
    {
        TelvoLio,
        Manufacturing
    }
}
