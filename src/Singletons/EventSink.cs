// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class EventSink
    {
        public static void Invoke(string a0) { UtilityMethods.URLOpen(a0); }
    }
}
