// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0662
    {
        public static DevComponents.DotNetBar.Controls.InputButtonSettings Call(DevComponents.DotNetBar.Controls.TextBoxX a0) { return a0.ButtonCustom2; }
    }
}
