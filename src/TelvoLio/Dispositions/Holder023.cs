namespace TelvoLio.Dispositions
{
    // Helper call: creates the record of an FFL disposition and gives its id; the record is written as the gunsmith return writes its own (PageInserter).
    internal static partial class Holder023
    {
        public static int Invoke(DBConnect db, string reference, string text1, string text2, string code, string amount, string text3, string remarks, string status) => PageInserter.Invoke(db, reference, text1, text2, code, amount, text3, remarks, status);
    }
}
