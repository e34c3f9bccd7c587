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

        /// <summary>True once a 4473 record and its status are loaded into the window (a grid row was opened).</summary>
        private bool IsFormInitialized()
        {
            return currentForm != null && statusModel != null;
        }

        /// <summary>True when the record's transfer date is set and is not after today, so the transfer can be signed now.</summary>
        private bool IsValidTransactionDate()
        {
            return currentForm.TransferDate != DateTime.MinValue && currentForm.TransferDate.Date <= DateTime.Today;
        }
    }
}
