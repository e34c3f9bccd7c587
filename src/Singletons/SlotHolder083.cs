// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SlotHolder083
    {
        public static void Call(System.Windows.Forms.TableLayoutControlCollection a0, System.Windows.Forms.Control a1, int a2, int a3) { a0.Add(a1, a2, a3); }
    }
}
