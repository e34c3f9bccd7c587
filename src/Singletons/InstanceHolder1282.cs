// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder1282
    {
        public static void Call(System.Windows.Forms.WebBrowser a0, bool a1) { a0.Enabled = a1; }
        public static void Invoke(DevComponents.DotNetBar.ButtonX a0, bool a1) { a0.Enabled = a1; }
        public static void Invoke(DevComponents.DotNetBar.LabelX a0, bool a1) { a0.Enabled = a1; }
        public static void Apply(DevComponents.DotNetBar.ButtonX a0, bool a1) { a0.Enabled = a1; }
    }
}
