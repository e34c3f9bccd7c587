using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Activates an open window.
    /// </summary>
    internal static class SelfHolder061
    {
        public static void Call(Form form)
        {
            form.Activate();
        }

        public static void Invoke(Form form)
        {
            form.Activate();
        }
    }
}
