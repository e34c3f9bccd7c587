// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder047
    {
        public static void SetValue(DevComponents.Editors.DateTimeAdv.DateTimeInput a0, System.DateTime a1) { a0.SetValue(a1); }
    }
}
