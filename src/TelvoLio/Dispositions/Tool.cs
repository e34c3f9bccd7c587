using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    /// <summary>Small helpers of the disposition dialogs (written from their callers).</summary>
    internal static class Tool
    {
        /// <summary>Gives the dialog's controls the dialog's font and colours (as DataAccess.SkinEngine styles a control).</summary>
        public static void ThemeForm(Form form, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                global::DataAccess.SkinEngine.SetControlStyle(control, form);
            }
        }

        /// <summary>True for a null, empty or blank text.</summary>
        public static bool Empty(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
    }

    /// <summary>What the running program lets its user do.</summary>
    internal static class ApplicationType
    {
        /// <summary>Whether the user may change the details of a transfer (the program runs in administrator mode).</summary>
        public static bool AllowToMakeChanges
        {
            get { return Global._AdminMode; }
        }
    }
}
