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
    }
}
