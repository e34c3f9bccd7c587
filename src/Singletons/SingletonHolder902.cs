// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder902
    {
        public static System.Drawing.Printing.PageSettings Invoke(System.Drawing.Printing.PrintDocument a0) { return a0.DefaultPageSettings; }
    }
}
