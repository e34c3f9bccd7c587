namespace QuickBooksConnector
{
    /// <summary>A catalog of the provider's message texts (errors, log messages), keyed by their English text.</summary>
    internal abstract class CatalogBase
    {
    }
}
