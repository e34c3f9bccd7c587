using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: shows or hides a window's icon (designer property, after Name).
    internal static class SingletonHolder047
    {
        public static void Invoke(Form form, bool value) => form.ShowIcon = value;
    }
}
