/*
 * Line container for PurchaseOrder: each child name given to AddChild becomes a PurchaseOrderLine
 * through its string constructor.
 */
namespace QuickBooksConnector
{
    /// <summary>
    /// Description of a purchase order line container object.
    /// </summary>
    internal sealed class PurchaseOrderLineList : RefItemListField
    {
        internal PurchaseOrderLineList(object parent, string strTag, string strAggTag, string strRetTag, string strAggRetTag, int iHasAdd, int iHasQueryNameV4, int iHasQueryIDV6)
            : base(parent, strTag, strAggTag, strRetTag, strAggRetTag, iHasAdd, iHasQueryNameV4, iHasQueryIDV6)
        {
        }

        public override void AddChild(string s)
        {
            // Children is not created here, so it must already exist before the first line is
            // added.
            Children.Add(new PurchaseOrderLine(s));
        }
    }
}
