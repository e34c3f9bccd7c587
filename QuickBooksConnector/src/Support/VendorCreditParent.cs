namespace QuickBooksConnector
{
    /// <summary>The listener of the vendor credit component: receives its warnings, status reports and trace messages.</summary>
    internal interface VendorCreditParent : ConnectionListener
    {
    }
}
