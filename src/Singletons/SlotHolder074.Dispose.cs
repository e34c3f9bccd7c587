// Helper call class: the disposition windows' overloads.
namespace Singletons
{
    internal static partial class SlotHolder074
    {
        public static void CloseForm(TelvoLio.QBDispose.QBAcceptPayments a0) { a0.Close(); }
    }
}
