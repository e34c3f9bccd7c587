// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder120
    {
        public static void SetSize(DevComponents.DotNetBar.Controls.GroupPanel a0, System.Drawing.Size a1) { a0.Size = a1; }
    }
}
