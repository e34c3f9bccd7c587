using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: moves the input focus to a button when the inputs are (re)set.
    internal static class SingletonHolder140
    {
        public static void Apply(Control control) => control.Focus();
        public static void Invoke(Control control) => control.Focus();
        public static void Run(Control control) => control.Focus();
    }
}
