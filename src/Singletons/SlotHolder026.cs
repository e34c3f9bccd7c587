// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder026
    {
        public static void Invoke(Singletons.QuickBooksGateway a0) { System.GC.SuppressFinalize(a0); }
    }
}
