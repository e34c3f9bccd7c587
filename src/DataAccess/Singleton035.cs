using System.Data;

namespace DataAccess
{
    // Helper call: builds the scrap details dialog for one firearm record (mode/title, record, scrap date, user id).
    internal static class Singleton035
    {
        public static TelvoLio.ManScrap.ScrapDialog Create(string mode, DataTable firearm, string scrapDate, int userId) => new TelvoLio.ManScrap.ScrapDialog(mode, firearm, scrapDate, userId);
        public static TelvoLio.ManScrap.ScrapDialog Execute(string mode, DataTable firearm, string scrapDate, int userId) => new TelvoLio.ManScrap.ScrapDialog(mode, firearm, scrapDate, userId);
    }
}
