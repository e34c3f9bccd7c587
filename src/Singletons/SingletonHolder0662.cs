using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Closes a window (form.Close()): the wait mask, a report whose date dialog asked to close,
    /// the main window when no user signed in.
    /// </summary>
    internal static partial class SingletonHolder0662
    {
        public static void Invoke(Form form)
        {
            form.Close();
        }

        public static void Call(Form form)
        {
            form.Close();
        }

        public static void CallOn(Form form)
        {
            form.Close();
        }

        public static void Run(Form form)
        {
            form.Close();
        }
    }
}
