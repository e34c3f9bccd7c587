// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1194
    {
        public static void Call(DevComponents.DotNetBar.LabelX a0, bool a1) { a0.AutoSize = a1; }
    }
}
