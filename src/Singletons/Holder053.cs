// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Holder053
    {
        public static void Call(DevComponents.DotNetBar.ColorEx a0, DevComponents.DotNetBar.eColorSchemePart a1) { a0.ColorSchemePart = a1; }
    }
}
