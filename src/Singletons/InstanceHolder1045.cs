namespace Singletons
{
    /// <summary>
    /// Sets whether a wizard page's Next button is enabled.
    /// </summary>
    internal static partial class InstanceHolder1045
    {
        public static void Invoke(DevComponents.DotNetBar.WizardPage page, DevComponents.DotNetBar.eWizardButtonState state) { page.NextButtonEnabled = state; }
    }
}
