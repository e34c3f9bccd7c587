// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder1452
    {
        public static void Invoke(TelvoLio.Controls.ComboBoxBase a0) { a0.Refresh(); }
    }
}
