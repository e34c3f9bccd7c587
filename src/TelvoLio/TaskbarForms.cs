namespace TelvoLio
{
    /// <summary>The shared windows of the program's taskbar (EditIDForm: TaskbarForms.HelpForm).</summary>
    public static class TaskbarForms
    {
        /// <summary>The program's help window (WebHelp.HelpForm.Instance).</summary>
        public static WebHelp.HelpForm HelpForm
        {
            get { return WebHelp.HelpForm.Instance; }
        }
    }
}
