// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SelfTypedHolder065
    {
        public static void Call(DevComponents.DotNetBar.ItemStyle a0, int a1) { a0.GradientAngle = a1; }
    }
}
