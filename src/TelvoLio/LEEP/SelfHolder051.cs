using System.Windows.Forms;

namespace TelvoLio.LEEP
{
    // Helper call of the state check windows: shows the alert (new Alert(...).Show() in the readable windows).
    internal static class SelfHolder051
    {
        public static void Invoke(Alert alert) => alert.Show();
        public static void Call(Alert alert) => alert.Show();
    }
}
