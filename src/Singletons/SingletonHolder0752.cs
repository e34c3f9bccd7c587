namespace Singletons
{
    // Helper call: the NFA details window of a firearm (NFAFirearmData, as AcquireUC's readable ProcessAcquireRows makes it).
    internal static partial class SingletonHolder0752
    {
        public static TelvoLio.NFA.NFAFirearmData Call(System.Data.DataTable infoTable, bool disableButton, bool manParent, bool manNfaItem) => new TelvoLio.NFA.NFAFirearmData(infoTable, disableButton, manParent, manNfaItem);
    }
}
