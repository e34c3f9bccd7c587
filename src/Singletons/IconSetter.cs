// Helper call class of designer code: sets the property of the control type that takes the value.
namespace Singletons
{
    internal static partial class IconSetter
    {
        public static void Invoke(System.Windows.Forms.Form a0, System.Drawing.Icon a1) { a0.Icon = a1; }
    }
}
