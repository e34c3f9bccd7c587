using System;

namespace TelvoLio.Seller
{
    // State checks the 4473 seller window's parts call and no part defines.
    public partial class F4473Seller
    {
        /// <summary>True once the pending firearms are loaded (the grid handlers index tempFirearms by row).</summary>
        private bool IsDBLoaded()
        {
            return tempFirearms != null;
        }

        /// <summary>True once a 4473 record and its status are loaded into the window.</summary>
        private bool IsFormInitialized()
        {
            return currentForm != null && statusModel != null;
        }

        /// <summary>Whether the record's transaction date allows the sale: the rule is not known from the callers.</summary>
        private bool IsValidTransactionDate()
        {
            throw new NotSupportedException("F4473Seller.IsValidTransactionDate: the rule is not known from its callers");
        }
    }
}
