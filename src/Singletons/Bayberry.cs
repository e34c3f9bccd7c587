namespace Singletons
{
    /// <summary>
    /// The status value DBConnect.UpdateNewFirearm sends: the cell's text as it stands, as the
    /// readable copy (DataAccess.UpdateNewFirearm) sends @status.
    /// </summary>
    internal static class Bayberry
    {
        public static string Parse(string value)
        {
            return value;
        }
    }
}
