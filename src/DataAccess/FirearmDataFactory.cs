using System.Data;

namespace DataAccess
{
    // Helper call: the NFA firearm details window for the given rows.
    internal static class FirearmDataFactory
    {
        public static TelvoLio.NFA.NFAFirearmData Create(DataTable info, bool disableButton, bool manParent, bool manNFAItem)
            => new TelvoLio.NFA.NFAFirearmData(info, disableButton, manParent, manNFAItem);
    }
}
