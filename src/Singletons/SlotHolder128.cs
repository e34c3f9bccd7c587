// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SlotHolder128
    {
        public static void Call(DevComponents.DotNetBar.ElementStyle a0, string a1) { a0.Class = a1; }
    }
}
