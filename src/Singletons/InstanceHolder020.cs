// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder020
    {
        public static void Invoke(TelvoLio.Controls.TextBoxBase a0, int a1, int a2) { a0.Select(a1, a2); }
    }
}
