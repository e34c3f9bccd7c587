namespace TelvoLio.QBMappings
{
    public partial class ManageQBMappings
    {
        /// <summary>
        /// The items tab's rows: every SKU with its QuickBooks item link, when it has one (QBItemsxRef, as
        /// DBConnect.InsertQBItemxRef writes it). The columns are the ones the items grid shows.
        /// </summary>
        private string GetItemMappingQry()
        {
            return "SELECT s.sku AS Sku, s.manufacturer AS Manufacturer, s.model AS Model, s.caliberGauge AS CaliberGauge, "
                + "s.productInfo AS ItemType, '' AS Importer, s.modelDesc AS Description, "
                + "x.qbitem AS QBItem, x.qbitem_id AS QBItemId, x.id AS XrefId "
                + "FROM SkuItems s LEFT JOIN QBItemsxRef x ON x.sku = s.sku ORDER BY s.sku";
        }

        /// <summary>After the customer mappings are reloaded: the item panel is emptied for the next pick and the panel sized to the grid.</summary>
        private void RefreshItemControls()
        {
            itemsControl.CleanUserControl();
            SizeMappingsPanel();
        }
    }
}
