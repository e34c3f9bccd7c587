namespace Singletons
{
    /// <summary>
    /// Makes the scrapped firearms report for a user.
    /// </summary>
    internal static class ScrapReportFactory
    {
        public static TelvoLio.ManScrap.ScrappedFirearms Invoke(int userId)
        {
            return new TelvoLio.ManScrap.ScrappedFirearms(userId);
        }
    }
}
