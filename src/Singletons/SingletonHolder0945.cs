// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder0945
    {
        public static void Call(System.Windows.Forms.TableLayoutRowStyleCollection a0, System.Windows.Forms.RowStyle a1) { a0.Add(a1); }
    }
}
