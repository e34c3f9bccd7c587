using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: turns a window's maximize box on or off (designer property, between FormBorderStyle and MinimizeBox).
    internal static class FormFlagSetter0
    {
        public static void Invoke(Form form, bool value) => form.MaximizeBox = value;
    }
}
