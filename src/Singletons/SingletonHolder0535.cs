// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0535
    {
        public static void Invoke(TelvoLio.Controls.TextBoxBase a0, System.Drawing.Color a1) { a0.BackColor = a1; }
    }
}
