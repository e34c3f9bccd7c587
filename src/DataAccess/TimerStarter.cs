using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: starts a timer.
    internal static class TimerStarter
    {
        public static void Invoke(Timer timer) => timer.Start();
        public static void Run(Timer timer) => timer.Start();
    }
}
