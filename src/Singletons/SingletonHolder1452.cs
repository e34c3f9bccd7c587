// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder1452
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase a0) { a0.Refresh(); }
    }
}
