/*
 * Holds ExpenseLine children. AddChild creates the list on first use and appends a line built from
 * the given string, and GetItem returns a line by position or null.
 */
namespace QuickBooksConnector
{
    internal sealed class PriceLevelItemList : LineCollection
    {
        internal PriceLevelItemList(object parent, string strTag, string strAggTag, string strRetTag, string strAggRetTag, int iHasAdd, int iHasQueryNameV4, int iHasQueryIDV6)
            : base(parent, strTag, strAggTag, strRetTag, strAggRetTag, iHasAdd, iHasQueryNameV4, iHasQueryIDV6)
        {
        }

        public override void AddChild(string s)
        {
            if (Children == null)
            {
                Children = new ObjectList();
            }

            Children.Add(new ExpenseLine(s));
        }

        public ExpenseLine GetItem(int iIndex)
        {
            // Null covers both a list that was never created and an index that is negative or not
            // below the bound from Children.b(); for example, index -1 gives null.
            ExpenseLine a;
            if (Children == null)
            {
                a = null;
            }
            else if (iIndex < 0 || iIndex >= Children.b())
            {
                a = null;
            }
            else
            {
                a = (ExpenseLine) Children.n(iIndex);
            }

            return a;
        }
    }
}
