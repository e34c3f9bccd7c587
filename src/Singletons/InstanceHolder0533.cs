// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0533
    {
        public static System.Windows.Forms.TableLayoutColumnStyleCollection GetStyles(System.Windows.Forms.TableLayoutPanel a0) { return a0.ColumnStyles; }
        public static string Call(string a0, int a1, int a2) { return a0.Substring(a1, a2); }
        public static string Invoke(string a0, int a1, int a2) { return a0.Substring(a1, a2); }
    }
}
