namespace QuickBooksConnector
{
    /// <summary>Base of ExtendedConfigurationWrapper (the sales order component).</summary>
    internal abstract class ExtendedConfigurationWrapperBase
    {
    }
}
