using System.Windows.Forms;

namespace DataAccess
{
    // Helper call: the form that holds a control (null for a top-level window).
    internal static class ControlFormResolver
    {
        public static Form Invoke(ContainerControl control) => control.ParentForm;
    }
}
