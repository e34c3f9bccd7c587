namespace QuickBooksConnector
{
    /// <summary>The listener of the price level component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQQ : ConnectionListener
    {
    }
}
