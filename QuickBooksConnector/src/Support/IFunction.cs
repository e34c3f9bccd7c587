namespace QuickBooksConnector
{
    /// <summary>A scalar SQL function that can be registered with the provider (QuickBooksConnection.RegisterFunction).</summary>
    public interface IFunction
    {
        string GetName();

        object Evaluate(object[] args);
    }
}
