// helper call class, written from its call sites (argument and result types); in designer code, the property of that control type that takes the value, in the order sibling designers set them.
namespace Singletons
{
    internal static partial class SingletonHolder0634
    {
        public static System.Windows.Forms.TableLayoutControlCollection Call(System.Windows.Forms.TableLayoutPanel a0) { return a0.Controls; }
    }
}
