using System.Drawing;

namespace TelvoLio
{
    /// <summary>
    /// Members the main window and the Welcome window call on classes of the tools part that lack them and are
    /// not partial (Permissions, LicenseInfo, Properties.Settings, Resources, Inquiry) and on the QuickBooks windows' Strings. They are written here, from the
    /// callers and each class's own data, as extension members, so the classes' files stay as they are.
    /// </summary>
    internal static class MainWindowOtherPartsMembers
    {
        extension(Permissions)
        {
            /// <summary>True when every record right the program grants is on.</summary>
            public static bool AllEnabled()
            {
                return Permissions.CanRemove && Permissions.CanRestore;
            }
        }

        extension(LicenseInfo)
        {
            /// <summary>The subscription as the licence records it now (Subscription.Get).</summary>
            public static TelvoLio.License.Subscription GetCachedSubscription()
            {
                return TelvoLio.License.Subscription.Get();
            }
        }

        extension(TelvoLio.Properties.Settings settings)
        {
            /// <summary>The day the licence started, as stored in the settings table; null when none is stored.</summary>
            public string LicenseStart
            {
                get
                {
                    using (DBConnect db = new DBConnect())
                    {
                        string value = db.GetSetting("LicenseStart");
                        return string.IsNullOrEmpty(value) ? null : value;
                    }
                }
            }
        }

        extension(Resources)
        {
            public static Bitmap bullet_black => Picture("bullet_black");
            public static Bitmap bullet_red => Picture("bullet_red");
            public static Bitmap bullet_yellow => Picture("bullet_yellow");
            public static Bitmap DBBackedUp => Picture("DBBackedUp");
            public static Bitmap DBNotBackedUp => Picture("DBNotBackedUp");
            public static Bitmap Update24x24 => Picture("Update24x24");
            public static Bitmap Warning24x24 => Picture("Warning24x24");
            public static Bitmap ZenreLor_Central_16x16 => Picture("ZenreLor_Central_16x16");
            public static Bitmap ZenreLor_Central_16x16_Blink1 => Picture("ZenreLor_Central_16x16_Blink1");
            public static Bitmap ZenreLor_Central_16x16_Blink2 => Picture("ZenreLor_Central_16x16_Blink2");
            public static Bitmap ZenreLor_Central_16x16_Blink3 => Picture("ZenreLor_Central_16x16_Blink3");
            public static Bitmap ZenreLor_Central_16x16_Blink4 => Picture("ZenreLor_Central_16x16_Blink4");

            public static string AnimationNotSetUp => Resources.ResourceManager.GetString("AnimationNotSetUp", Resources.Culture);
        }

        extension(Strings)
        {
            /// <summary>Texts of the program's string resources, read as Strings reads its own.</summary>
            public static string DoYouWishToPrintASalesReceipt => Strings.ResourceManager.GetString("DoYouWishToPrintASalesReceipt", Strings.Culture);
            public static string ConfirmationRequired => Strings.ResourceManager.GetString("ConfirmationRequired", Strings.Culture);
        }

        extension(TelvoLio.Inquire.Inquiry inquiry)
        {
            /// <summary>Brings an open inquiry window up to date after a firearm changed (shown or hidden as asked).</summary>
            public void PrintSaleReceipt(bool visible)
            {
                inquiry.Visible = visible;
                inquiry.Refresh();
            }
        }

        /// <summary>A picture of the program's resources, read as Resources reads its own.</summary>
        private static Bitmap Picture(string name)
        {
            return (Bitmap)Resources.ResourceManager.GetObject(name, Resources.Culture);
        }
    }
}
