// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class TextBoxFactory
    {
        public static DevComponents.DotNetBar.Controls.TextBoxX Invoke() { return new DevComponents.DotNetBar.Controls.TextBoxX(); }
    }
}
