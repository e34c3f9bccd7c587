using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: sets where a window opens.
    internal static class SingletonHolder1413
    {
        public static void Invoke(Form form, FormStartPosition position) => form.StartPosition = position;
    }
}
