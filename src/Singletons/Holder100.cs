// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Holder100
    {
        public static void Call(DevComponents.DotNetBar.ButtonX a0, DevComponents.DotNetBar.eButtonColor a1) { a0.ColorTable = a1; }
    }
}
