using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: turns a window's minimize box on or off (designer property, before Name).
    internal static class FormFlagSetter1
    {
        public static void Invoke(Form form, bool value) => form.MinimizeBox = value;
    }
}
