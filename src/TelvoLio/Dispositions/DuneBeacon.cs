using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: checks or clears a radio button.
    internal static partial class DuneBeacon
    {
        public static void Invoke(RadioButton button, bool isChecked) => button.Checked = isChecked;
    }
}
