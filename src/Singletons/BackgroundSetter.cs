// Helper call class.
namespace Singletons
{
    internal static partial class BackgroundSetter
    {
        public static void Apply(DevComponents.DotNetBar.Controls.TextBoxX a0, System.Drawing.Color a1) { a0.BackColor = a1; }
    }
}
