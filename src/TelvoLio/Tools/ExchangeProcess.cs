using System;

namespace TelvoLio.Tools
{
    public partial class GunsmithReturnRecords
    {
        /// <summary>The main window's step after showing the window: the return log is read again, so it shows the records as they are now.</summary>
        public void ExchangeProcess()
        {
            ReloadData();
        }
    }

    public partial class ManageFirearms
    {
        /// <summary>The main window's step after showing the window: the forms and the firearm cache are read again, as the Refresh button does.</summary>
        public void ExchangeProcess()
        {
            RefreshBtn_Click(this, EventArgs.Empty);
        }
    }
}
