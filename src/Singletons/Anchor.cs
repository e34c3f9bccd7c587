using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// Brings a window in front of the others. Partial: callers with other argument types add their forms in another part.
    /// </summary>
    internal static partial class Anchor
    {
        public static void Invoke(Form form)
        {
            form.BringToFront();
        }

        public static void Call(Form form)
        {
            form.BringToFront();
        }

        public static void CallOn(Form form)
        {
            form.BringToFront();
        }

        public static void Run(Form form)
        {
            form.BringToFront();
        }
    }
}
