// Helper call class.
namespace Singletons
{
    internal static partial class ValueDefault
    {
        public static bool ValueStringIsNull(string a0) { return string.IsNullOrWhiteSpace(a0); }
    }
}
