// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Holder076
    {
        public static void Call(DevComponents.DotNetBar.ButtonX a0, DevComponents.DotNetBar.eDotNetBarStyle a1) { a0.Style = a1; }
    }
}
