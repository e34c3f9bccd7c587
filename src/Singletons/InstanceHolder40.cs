
namespace Singletons
{
    /// <summary>
    /// Makes the manufacturing inquiry window.
    /// </summary>
    internal static class InstanceHolder40
    {
        public static TelvoLio.ManInquire.ManInquiry Invoke(bool useDros, string restored)
        {
            return new TelvoLio.ManInquire.ManInquiry(useDros, restored);
        }
    }
}
