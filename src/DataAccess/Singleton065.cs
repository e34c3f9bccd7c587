using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: gives a window the look of the form that holds it (SkinEngine.SetControlStyle).
    internal static class Singleton065
    {
        public static void Invoke(Control control, Form parentForm) => SkinEngine.SetControlStyle(control, parentForm);
    }
}
