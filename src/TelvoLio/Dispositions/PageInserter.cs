namespace TelvoLio.Dispositions
{
    // Helper call: a gunsmith return's record (GSReturn/GunsmithReturn: reference, two empty texts, code, amount, an empty
    // text, remarks, status) as a new disposition record (DBConnect.CreateDisposition); returns its id. The three texts
    // both callers pass empty are not stored.
    internal static partial class PageInserter
    {
        public static int Invoke(DBConnect db, string reference, string text1, string text2, string code, string amount, string text3, string remarks, string status)
        {
            return db.CreateDisposition(reference, code, amount, remarks, status);
        }
    }
}
