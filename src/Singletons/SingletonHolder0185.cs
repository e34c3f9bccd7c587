using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Sets a window's state. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class SingletonHolder0185
    {
        public static void Invoke(Form form, FormWindowState state)
        {
            form.WindowState = state;
        }

        public static void Call(Form form, FormWindowState state)
        {
            form.WindowState = state;
        }
    }
}
