
namespace Singletons
{
    /// <summary>
    /// Makes the outside process items window.
    /// </summary>
    internal static class InstanceHolder0634
    {
        public static TelvoLio.OutsideProcesses.ManageOutSideProcessItems Get()
        {
            return new TelvoLio.OutsideProcesses.ManageOutSideProcessItems();
        }
    }
}
