// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder622
    {
        public static void Call(DevComponents.DotNetBar.ButtonX a0, System.EventHandler a1) { a0.Click += a1; }
    }
}
