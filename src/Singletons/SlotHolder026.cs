// Helper call class.
namespace Singletons
{
    internal static partial class SlotHolder026
    {
        public static void Invoke(Singletons.QuickBooksGateway a0) { System.GC.SuppressFinalize(a0); }
    }
}
