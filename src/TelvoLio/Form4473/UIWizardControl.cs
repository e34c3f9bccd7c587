using DevComponents.DotNetBar;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Wizard button updates of the WA pistol page: Finish turns the page's Next button into Finish (Next off,
    /// Finish on); any other state is given to its Next button.
    /// </summary>
    internal static class UIWizardControl
    {
        public static void UpdateButtonText(WizardPage page, eWizardButtonState state)
        {
            if (state == eWizardButtonState.Finish)
            {
                page.NextButtonEnabled = eWizardButtonState.False;
                page.FinishButtonEnabled = eWizardButtonState.True;
                return;
            }
            page.NextButtonEnabled = state;
        }
    }
}
