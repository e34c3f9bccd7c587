namespace QuickBooksConnector
{
    /// <summary>Base of ConfigurationWrapper (the receive payment component).</summary>
    internal abstract class ConfigurationWrapperBase
    {
    }
}
