// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class SingletonHolder1162
    {
        public static DevComponents.DotNetBar.ElementStyle Call(DevComponents.DotNetBar.LabelX a0) { return a0.BackgroundStyle; }
    }
}
