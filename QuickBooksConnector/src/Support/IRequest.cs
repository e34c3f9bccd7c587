namespace QuickBooksConnector
{
    /// <summary>
    /// An operation of the provider (add an invoice, search customers, delete a bill, ...). Each operation class has its
    /// own entry method taking the RequestContext3 it runs in and a method giving its description (inputs and outputs);
    /// the statement layer (OperationTable) calls the entry method of the operation a table's statement names.
    /// </summary>
    internal interface IRequest
    {
    }
}
