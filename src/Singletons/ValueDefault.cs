// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class ValueDefault
    {
        public static bool ValueStringIsNull(string a0) { return string.IsNullOrWhiteSpace(a0); }
    }
}
