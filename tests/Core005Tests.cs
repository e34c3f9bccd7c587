using Xunit;

namespace TelvoLio.Tests
{
    // 005_TelvoLio: the main window's data access (DBConnect's user settings) against the SQL Server stand-in.
    public class Core005Tests
    {
        [Fact]
        public void DBConnectCreatesAUserSettingOnFirstReadAndUpdatesItPerUser()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                // Without create a missing setting reads as empty and nothing is stored.
                Assert.Equal("", db.GetUserSetting(7, "Theme", "Dark"));
                Assert.Equal("", db.GetUserSetting(7, "Theme"));
                // With create the default is stored and returned.
                Assert.Equal("Dark", db.GetUserSetting(7, "Theme", "Dark", create: true));
                db.UpdateUserSetting(7, "Theme", "Light");
                Assert.Equal("Light", db.GetUserSetting(7, "Theme", "Dark", create: true));
                // An update that matches no row adds the setting for that user only.
                db.UpdateUserSetting(8, "Theme", "Blue");
                Assert.Equal("Blue", db.GetUserSetting(8, "Theme"));
                Assert.Equal("Light", db.GetUserSetting(7, "Theme"));
            }
        }
        [Fact]
        public void DBConnectKeepsAFirearmsImagesByType()
        {
            using (new SqlServerStandIn())
            using (var db = new DBConnect())
            {
                byte[] picture = { 0x89, 0x50, 0x4E, 0x47, 0x00, 0xFF }, scrap = { 1, 2, 3 };
                Assert.True(db.InsertImage(5, 1, picture));
                Assert.True(db.InsertImage(5, 2, scrap));
                Assert.Equal(picture, db.GetImage(5, 1));
                Assert.Equal(scrap, db.GetImage(5, 2));
                Assert.Equal(2, db.GetImages(5).Rows.Count);
                // No image of that firearm and type: null, not an empty array.
                Assert.Null(db.GetImage(6, 1));
            }
        }
    }
}
