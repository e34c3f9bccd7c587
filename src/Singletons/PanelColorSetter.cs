// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class PanelColorSetter
    {
        public static void Call(DevComponents.DotNetBar.PanelEx a0, System.Drawing.Color a1) { a0.CanvasColor = a1; }
    }
}
