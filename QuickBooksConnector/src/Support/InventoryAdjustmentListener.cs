namespace QuickBooksConnector
{
    /// <summary>The listener of the inventory adjustment component: receives its warnings, status reports and trace messages.</summary>
    internal interface InventoryAdjustmentListener : ConnectionListener
    {
    }
}
