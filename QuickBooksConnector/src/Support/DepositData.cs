namespace QuickBooksConnector
{
    /// <summary>The listener of the deposit component: receives its warnings, status reports and trace messages.</summary>
    internal interface DepositData : ConnectionListener
    {
    }
}
