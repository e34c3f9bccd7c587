// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder46
    {
        public static void Invoke(DevComponents.DotNetBar.SuperTabItem a0, string a1) { a0.Text = a1; }
    }
}
