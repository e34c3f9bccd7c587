namespace Singletons
{
    // Helper call: whether the firearm type is a listed (NFA) type, as AcquireUC's readable ProcessAcquireRows asks DataAccess.
    internal static partial class EqualityChecker
    {
        public static bool Invoke(TelvoLio.DataAccess data, string typeDescription) => data.IsListedFirearmTypeDescription(typeDescription);
    }
}
