namespace TelvoLio
{
    /// <summary>Session values Global keeps besides its own (written from Global's callers).</summary>
    public static class PublicVariables
    {
        /// <summary>Manufacturing mode chosen in this session (Global._Manufacturing).</summary>
        public static bool _Manufacturing;

        /// <summary>The help page of a window: the topic named after the window in the help folder (as HelpForm(owner) shows it).</summary>
        public static string GetHelpUrl(System.Windows.Forms.Form form)
        {
            return System.IO.Path.Combine(TelvoLio.WebHelp.HelpForm.HelpFolder, form.Name);
        }
    }
}
