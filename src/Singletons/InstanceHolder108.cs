namespace Singletons
{
    // Helper call: clears the acquisition's pending documents (DataAccess.ClearDocumentList, same arguments).
    internal static partial class InstanceHolder108
    {
        public static void Invoke(TelvoLio.DataAccess data, string details, bool flag, int acquireId, int number, string text1, string text2) => data.ClearDocumentList(details, flag, acquireId, number, text1, text2);
    }
}
