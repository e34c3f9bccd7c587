using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Stops a timer.
    /// </summary>
    internal static class InstanceHolder1296
    {
        public static void Invoke(Timer timer)
        {
            timer.Stop();
        }
    }
}
