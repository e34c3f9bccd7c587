using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the controls a panel holds.
    internal static class ControlCollectionAccessor
    {
        public static Control.ControlCollection Invoke(Control container) => container.Controls;
    }
}
