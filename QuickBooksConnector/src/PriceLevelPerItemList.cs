/*
 * Collection field that turns each child name into a PriceLevelPerItem. PriceLevel keeps one for
 * its per-item adjustments and fills it from responses.
 */
namespace QuickBooksConnector
{
    /// <summary>
    /// Description of a price level container object.
    /// </summary>
    internal sealed class PriceLevelPerItemList : LineCollection
    {
        internal PriceLevelPerItemList(object parent, string strTag, string strAggTag, string strRetTag, string strAggRetTag, int iHasAdd, int iHasQueryNameV4, int iHasQueryIDV6) :
            base(parent, strTag, strAggTag, strRetTag, strAggRetTag, iHasAdd, iHasQueryNameV4, iHasQueryIDV6)
        {
        }

        public override void AddChild(string s)
        {
            // Children is not created here, so it must already exist when the first child is
            // added.
            Children.Add(new PriceLevelPerItem(s));
        }
    }
}
