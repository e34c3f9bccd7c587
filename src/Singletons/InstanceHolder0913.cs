// Helper call class.
namespace Singletons
{
    internal static partial class InstanceHolder0913
    {
        public static TelvoLio.License.Subscription Invoke() { return new TelvoLio.License.Subscription(); }
    }
}
