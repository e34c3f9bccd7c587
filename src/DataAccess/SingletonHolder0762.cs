using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: closes a window.
    internal static class SingletonHolder0762
    {
        public static void Invoke(Form form) => form.Close();
    }
}
