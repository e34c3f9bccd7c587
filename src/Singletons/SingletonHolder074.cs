namespace Singletons
{
    // Helper call: the type code of a firearm type (DataAccess.GetFirearmTypeCode, as AcquireUC's readable HasMatchingCode).
    internal static partial class SingletonHolder074
    {
        public static string Invoke(TelvoLio.DataAccess data, string typeDescription) => data.GetFirearmTypeCode(typeDescription);
    }
}
