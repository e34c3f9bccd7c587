using System;
using DevComponents.DotNetBar;

namespace TelvoLio.StateHold
{
    public partial class StateWaiting : OfficeForm
    {
        /// <summary>The grid menu's delete command (its designer wires it here): the list is read again.</summary>
        private void HandleGridChanged(object sender, EventArgs e)
        {
            RefreshStatuses();
        }
    }
}
