using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    // Helper call: the index of the first item of a drop-down that starts with the text.
    internal static partial class ResourceToken21
    {
        public static int Invoke(ComboBox combo, string text) => combo.FindString(text);
    }
}
