// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class ButtonFactory
    {
        public static DevComponents.DotNetBar.ButtonX Invoke() { return new DevComponents.DotNetBar.ButtonX(); }
    }
}
