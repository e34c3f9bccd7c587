using System;
using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: detaches a handler from a drop-down's SelectionChangeCommitted event (the event
    // WireComboSelection attaches it to).
    internal static partial class InstanceHolder114
    {
        public static void Invoke(ComboBox combo, EventHandler handler) => combo.SelectionChangeCommitted -= handler;
    }
}
