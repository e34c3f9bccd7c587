using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: moves the input focus to the option just chosen.
    internal static class SingletonHolder094
    {
        public static void Apply(RadioButton option) => option.Focus();
        public static void Invoke(RadioButton option) => option.Focus();
        public static void Run(RadioButton option) => option.Focus();
    }
}
