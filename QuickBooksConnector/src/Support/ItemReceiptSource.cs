namespace QuickBooksConnector
{
    /// <summary>The listener of the item receipt component: receives its warnings, status reports and trace messages.</summary>
    internal interface ItemReceiptSource : ConnectionListener
    {
    }
}
