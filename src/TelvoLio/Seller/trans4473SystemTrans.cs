namespace TelvoLio.Seller
{
    /// <summary>Texts of the 4473 seller window's cancel step (F4473Seller.OnActionButtonClick): the question, its caption and the alert after it.</summary>
    internal static class trans4473SystemTrans
    {
        public static string CnstNFA4473PromptCancelSell { get { return "Cancel the sale and delete this 4473?"; } }
        public static string CnstNFA4473PromptCancelSellTitle { get { return "Cancel Sale"; } }

        /// <summary>{0} is the 4473's id.</summary>
        public static string CnstNFATransActionsAlertSellCanceled4473 { get { return "The sale of 4473 {0} was cancelled."; } }
    }
}
