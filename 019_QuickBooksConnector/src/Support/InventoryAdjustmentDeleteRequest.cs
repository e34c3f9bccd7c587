namespace QuickBooksConnector
{
    /// <summary>The inventory adjustment component the inventory adjustment operations use: the connector's InventoryAdjustment record.</summary>
    internal sealed class InventoryAdjustmentDeleteRequest : ObjectComponent<InventoryAdjustment>
    {
        public InventoryAdjustmentDeleteRequest() : base(new InventoryAdjustment(null, new object()))
        {
        }

        public string jb(string setting) { return Config(setting); }
        public void jy(string connection) { SetConnection(connection); }
        public void jQ(string version) { SetQbxmlVersion(version); }
    }
}
