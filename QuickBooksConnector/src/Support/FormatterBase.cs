namespace QuickBooksConnector
{
    /// <summary>A formatter or SQL function of the provider: it describes itself (title, inputs, output) for the engine.</summary>
    internal interface FormatterBase
    {
        string Describe();
    }
}
