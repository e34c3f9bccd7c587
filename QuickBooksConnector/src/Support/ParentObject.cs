namespace QuickBooksConnector
{
    /// <summary>The listener of the customer component: receives its warnings, status reports and trace messages.</summary>
    internal interface ParentObject : ConnectionListener
    {
    }
}
