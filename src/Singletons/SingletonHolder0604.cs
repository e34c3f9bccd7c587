// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder0604
    {
        public static void Call(DevComponents.DotNetBar.ItemStyle a0, DevComponents.DotNetBar.eBorderType a1) { a0.Border = a1; }
    }
}
