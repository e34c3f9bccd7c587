using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: shows or hides a window in the task bar (designer property, before StartPosition).
    internal static class SingletonHolder1363
    {
        public static void Invoke(Form form, bool value) => form.ShowInTaskbar = value;
    }
}
