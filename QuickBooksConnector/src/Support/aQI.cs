namespace QuickBooksConnector
{
    /// <summary>The listener of the vendor component: receives its warnings, status reports and trace messages.</summary>
    internal interface aQI : ConnectionListener
    {
    }
}
