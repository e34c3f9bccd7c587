using System;
using DevComponents.DotNetBar;

namespace TelvoLio.Form4473
{
    /// <summary>
    /// Wizard button updates of the WA pistol page. What the update sets is not known from its
    /// callers, so it says so when called.
    /// </summary>
    internal static class UIWizardControl
    {
        public static void UpdateButtonText(WizardPage page, eWizardButtonState state)
        {
            throw new NotSupportedException("UIWizardControl.UpdateButtonText: what it sets is not known from its callers");
        }
    }
}
