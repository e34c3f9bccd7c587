using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;

namespace TelvoLio.Seller
{
    /// <summary>Texts of the 4473 seller window: not shipped.</summary>
    internal static class trans4473SystemTrans
    {
        public static string CnstNFA4473PromptCancelSell { get { throw new NotSupportedException("trans4473SystemTrans: the texts are not shipped"); } }
        public static string CnstNFA4473PromptCancelSellTitle { get { throw new NotSupportedException("trans4473SystemTrans: the texts are not shipped"); } }
        public static string CnstNFATransActionsAlertSellCanceled4473 { get { throw new NotSupportedException("trans4473SystemTrans: the texts are not shipped"); } }
    }
}
