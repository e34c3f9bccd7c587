// TelvoLio.Options.AuctionSettings: the settings panel the options window hosts (OptionsForm declares it and shows or hides it).
// Its own file is not in the tree; the window uses nothing of it but the control itself.
using System.Windows.Forms;

namespace TelvoLio.Options
{
    public class AuctionSettings : UserControl
    {
    }
}
