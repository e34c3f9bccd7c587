namespace QuickBooksConnector
{
    /// <summary>The line items of an invoice: each child is an InvoiceLine (which the Invoice record's line settings rely on).</summary>
    internal sealed class InvoiceLineList : RefItemListField
    {
        internal InvoiceLineList(object owner, string lineName, string lineGroupName, string lineRetName, string lineGroupRetName, int addMode, int modMode, int queryMode)
            : base(owner, lineName, lineGroupName, lineRetName, lineGroupRetName, addMode, modMode, queryMode)
        {
        }

        public override void AddChild(string value)
        {
            if (Children == null)
                Children = new ObjectList();
            Children.Add(new InvoiceLine(value));
        }
    }
}
