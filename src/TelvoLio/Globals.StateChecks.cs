using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio
{
    /// <summary>Calls of the state background-check windows on Globals (written from their callers).</summary>
    public static partial class Globals
    {
        /// <summary>True when the program runs in administrator mode (Global._AdminMode).</summary>
        public static bool IsAdministrator()
        {
            return Global._AdminMode;
        }

        public static Alert CreateAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Alert(text, alertId, seconds, delay, color, position);
        }

        /// <summary>True when a record is archived before it is deleted (the ARCHIVEBEFOREDELETE setting).</summary>
        public static bool ArchiveBeforeDelete()
        {
            return Utility.ExtensionMethods.ConvertToBool(Utility.CommonFunctions.AppSetting("ARCHIVEBEFOREDELETE"));
        }

        /// <summary>True when a window of that name is open.</summary>
        public static bool FindOpenForm(string name)
        {
            return Application.OpenForms[name] != null;
        }
    }
}
