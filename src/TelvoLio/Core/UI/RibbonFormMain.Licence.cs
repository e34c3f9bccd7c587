using DevComponents.DotNetBar;

namespace TelvoLio.Core.UI
{
    /// <summary>
    /// Members the licence check (RibbonFormMain.CheckLicense.cs) uses that no file held: the licence problem
    /// dialog and the stop of the activation check timer.
    /// </summary>
    public partial class RibbonFormMain
    {
        /// <summary>Tells the user that the licence cannot be read.</summary>
        private void ShowDealerForm()
        {
            TaskDialog.Show(this, BuildTaskDialog());
        }

        private void ClearActivationTimer()
        {
            CheckTimer.Stop();
        }
    }
}
