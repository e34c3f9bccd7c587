// Helper call class.
namespace Singletons
{
    internal static partial class Holder032
    {
        public static System.Collections.Generic.IEnumerable<string> Invoke(DYMO.Label.Framework.ILabel a0) { return a0.ObjectNames; }
    }
}
