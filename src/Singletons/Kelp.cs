using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Ends the program (Application.Exit()), e.g. after the updater or another program was started.
    /// </summary>
    internal static partial class Kelp
    {
        public static void Invoke()
        {
            Application.Exit();
        }

        public static void Run()
        {
            Application.Exit();
        }
    }
}
