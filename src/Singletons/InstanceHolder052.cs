// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder052
    {
        public static TelvoLio.QBItem.AddQBItem Create(System.Data.DataRow a0) { return new TelvoLio.QBItem.AddQBItem(a0); }
    }
}
