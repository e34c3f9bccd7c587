using System;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// Members the assembly acquisition window calls on the licence box after it fills the box from
    /// a saved supplier (written from those calls): the licence's expiry date, the check of its
    /// form, and the warning and day count that follow from the date.
    /// </summary>
    public partial class TextBoxFFLValidator
    {
        /// <summary>Other name of ExpDate: the licence's expiry date.</summary>
        public DateTime ExpirationV1
        {
            get { return ExpDate; }
            set { ExpDate = value; }
        }

        /// <summary>The expiry date the window keeps for its compliance record.</summary>
        public DateTime compliance_ExpirationV1;

        /// <summary>True for a collector's licence (first part "03"), as the vendor window tells it.</summary>
        public bool Has03License
        {
            get { return Text.Split('-')[0] == "03"; }
        }

        /// <summary>Checks the licence number's form (ValidFFL), which sets FFLShort and FFLLong.</summary>
        public bool isFFLValid(string fflNumber)
        {
            return ValidFFL(fflNumber);
        }

        /// <summary>Shows the expired-licence alert (CheckFFL's text) when the expiry date has passed.</summary>
        public void StateExpiryWarning()
        {
            if (ExpDate > DateTime.Now)
            {
                return;
            }
            _alertCount = _alertCount + 1;
            new DesktopAlertMessage("CONTACT ATF FOR DETAILS...EXPIRED", _alertCount, 5, 0, eDesktopAlertColor.DarkRed, eAlertPosition.BottomRight).Show();
        }

        /// <summary>The days left until the licence expires (0 once it has expired).</summary>
        public int FindExpiration()
        {
            return Math.Max(0, (ExpDate.Date - DateTime.Today).Days);
        }
    }
}
