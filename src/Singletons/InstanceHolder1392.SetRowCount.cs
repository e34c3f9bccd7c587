// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class InstanceHolder1392
    {
        public static void Call(System.Windows.Forms.TableLayoutPanel a0, int a1) { a0.RowCount = a1; }
    }
}
