using System.Windows.Forms;
using TelvoLio.WebHelp;

namespace TelvoLio.QBCustomer
{
    /// <summary>Help of the ship-to window: TaxAbbr opens the help window for the window asking (its topic is named after it).</summary>
    public static class Picture
    {
        public static void TaxAbbr(Form owner)
        {
            new HelpForm(owner).Show();
        }
    }
}
