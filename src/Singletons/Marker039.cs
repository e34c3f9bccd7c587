// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class Marker039
    {
        public static void Call(DevComponents.DotNetBar.ElementStyle a0, DevComponents.DotNetBar.eCornerType a1) { a0.CornerType = a1; }
    }
}
