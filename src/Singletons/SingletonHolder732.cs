// Helper call class.
namespace Singletons
{
    internal static partial class SingletonHolder732
    {
        public static System.DateTime Invoke(DevComponents.Editors.DateTimeAdv.DateTimeInput a0) { return a0.Value; }
    }
}
