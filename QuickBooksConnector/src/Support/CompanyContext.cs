namespace QuickBooksConnector
{
    /// <summary>The listener of the company query component: receives its warnings, status reports and trace messages.</summary>
    internal interface CompanyContext : ConnectionListener
    {
    }
}
