// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0634
    {
        public static System.Windows.Forms.TableLayoutControlCollection Call(System.Windows.Forms.TableLayoutPanel a0) { return a0.Controls; }
    }
}
