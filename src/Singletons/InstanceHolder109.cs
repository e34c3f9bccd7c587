using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Shows a window. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class InstanceHolder109
    {
        public static void Invoke(Form form)
        {
            form.Show();
        }

        public static void Call(Form form)
        {
            form.Show();
        }
    }
}
