// helper call class: its calls in Singletons/QuickBooksGateway.cs, written from the call sites (argument and result types).
namespace Singletons
{
    internal static partial class SlotHolder079
    {
        public static string Format(string a0, string a1, string a2, bool a3) { return string.Format(a0, a1, a2, a3); }
    }
}
