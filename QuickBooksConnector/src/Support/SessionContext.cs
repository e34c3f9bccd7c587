namespace QuickBooksConnector
{
    /// <summary>The listener of a list record component: receives its warnings, status reports and trace messages.</summary>
    internal interface SessionContext : ConnectionListener
    {
    }
}
