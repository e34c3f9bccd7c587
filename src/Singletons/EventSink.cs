// Helper call class.
namespace Singletons
{
    internal static partial class EventSink
    {
        public static void Invoke(string a0) { UtilityMethods.URLOpen(a0); }
    }
}
