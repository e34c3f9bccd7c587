namespace TelvoLio.Utility.Reporting
{
    /// <summary>Help for the report windows.</summary>
    public static class FormHelper
    {
        /// <summary>Opens the shared help window on the page named after the window.</summary>
        public static void OpenHelpPageByFormName(string formName)
        {
            Utility.ShowHelpString(formName);
        }
    }
}
