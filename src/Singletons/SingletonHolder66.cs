// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder66
    {
        public static string Call(DevComponents.DotNetBar.Controls.TextBoxX a0) { return a0.Text; }
        public static string Invoke(DevComponents.DotNetBar.Controls.TextBoxX a0) { return a0.Text; }
        public static string Invoke(TelvoLio.Controls.ComboBoxBase a0) { return a0.Text; }
        public static string Invoke(TelvoLio.Controls.TextBoxBase a0) { return a0.Text; }
    }
}
