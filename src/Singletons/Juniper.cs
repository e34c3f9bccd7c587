using System.Windows.Forms;

namespace Singletons
{
    /// <summary>
    /// The open windows of the program.
    /// </summary>
    internal static class Juniper
    {
        public static FormCollection Invoke()
        {
            return Application.OpenForms;
        }

        public static FormCollection Get()
        {
            return Application.OpenForms;
        }

        public static FormCollection Run()
        {
            return Application.OpenForms;
        }
    }
}
