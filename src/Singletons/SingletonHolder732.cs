// helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class SingletonHolder732
    {
        public static System.DateTime c65b74b6c807321bdb9bcf4bd96232f9a(DevComponents.Editors.DateTimeAdv.DateTimeInput a0) { return a0.Value; }
    }
}
