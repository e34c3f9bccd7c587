// generated-helper: helper call class, written from its call sites (argument and result types).
namespace Singletons
{
    internal static partial class InstanceHolder0913
    {
        public static TelvoLio.License.Subscription Invoke() { return new TelvoLio.License.Subscription(); }
    }
}
