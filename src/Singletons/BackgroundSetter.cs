// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class BackgroundSetter
    {
        public static void Apply(DevComponents.DotNetBar.Controls.TextBoxX a0, System.Drawing.Color a1) { a0.BackColor = a1; }
    }
}
