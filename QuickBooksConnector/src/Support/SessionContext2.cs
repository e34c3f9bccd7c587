namespace QuickBooksConnector
{
    /// <summary>The listener of a credit card transaction component: receives its warnings, status reports and trace messages.</summary>
    internal interface SessionContext2 : ConnectionListener
    {
    }
}
