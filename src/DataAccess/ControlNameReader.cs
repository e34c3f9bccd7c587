using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the name of a control.
    internal static class ControlNameReader
    {
        public static string Invoke(Control control) => control.Name;
    }
}
