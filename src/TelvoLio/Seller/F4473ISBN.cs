namespace TelvoLio.Seller
{
    /// <summary>Short texts of a 4473's status (Status.F4473_Status) by its number; the seller window sets 0 when it closes a record and 3 when it completes one.</summary>
    internal static class F4473ISBN
    {
        public static string[] trans4473statusShort { get { return new[] { "Open", "In Progress", "Signed", "Completed" }; } }
    }
}
