namespace QuickBooksConnector
{
    /// <summary>The request processor's authorization options object; preferences are read through IRequestProcessorPreferences.</summary>
    internal interface IRequestProcessorOptions
    {
    }
}
