using System;
using DevComponents.DotNetBar;

namespace TelvoLio.Core.UI
{
    /// <summary>The migration wizard's handler and step that its designer and closing handler call (written from their callers).</summary>
    public partial class DBMigrate
    {
        /// <summary>The destination page can move on once a destination server is named.</summary>
        private void OnDestinationPageDisplayed(object sender, WizardPageChangeEventArgs e)
        {
            destinationPage.NextButtonEnabled = string.IsNullOrWhiteSpace(destinationBox.Text) ? eWizardButtonState.False : eWizardButtonState.True;
        }

        /// <summary>Keeps the window's place and size in this machine's settings, as the main window keeps its layout.</summary>
        private void SaveFormState()
        {
            using (DataAccess dataAccess = new DataAccess())
            {
                dataAccess.SaveSetting(Globals.CompanyId, Name + ".Bounds", Bounds.ToString());
            }
        }
    }
}
