using System.Windows.Forms;
using TelvoLio.Coach;

namespace TelvoLio.Core.UI
{
    /// <summary>The coach window's display checks and lesson message (written from the main window's coach command).</summary>
    public static class ApplicationHelper
    {
        /// <summary>The coach shows on a second display: true when more than one screen is attached.</summary>
        public static bool CanRunDualDisplayMode()
        {
            return Screen.AllScreens.Length > 1;
        }

        /// <summary>The name of the window the user works in (the main window's active child), whose lesson the coach shows.</summary>
        public static string GetResultMessage(Form mainForm)
        {
            Form child = mainForm.ActiveMdiChild;
            return child == null ? string.Empty : child.Name;
        }

        /// <summary>Sets the lesson title the coach window plays.</summary>
        public static void SetFormMessage(DisplayForm form, string message)
        {
            form._FormTitle = message;
        }
    }

    /// <summary>Window names as the coach's lesson titles read them.</summary>
    public static class DataHelper
    {
        /// <summary>A window name in words ("ManageFirearms" gives "Manage Firearms").</summary>
        public static string Translate(string name)
        {
            return string.IsNullOrEmpty(name) ? string.Empty : name.SplitCamelCase();
        }
    }
}
