// The classes and members the Welcome window's handlers (Welcome.DecideStartupPath, .3, .6) call that stand in no folder, written
// from their callers, the subscription's own data and the program's settings.
using System;
using System.Reflection;
using System.Windows.Forms;
using TelvoLio.License;

namespace TelvoLio.Core.UI
{
    public partial class Welcome
    {
        /// <summary>The subscription the window works with (read when first asked for).</summary>
        private Subscription selected
        {
            get { return currentSubscription ?? (currentSubscription = Subscription.Find()); }
        }

        /// <summary>The state whose LEEP (NICS transfer) form the store uses: the state of its licence.</summary>
        private string GetLEEPType()
        {
            return FflNumberStateProvider.Invoke();
        }
    }

    /// <summary>The states with their own LEEP transfer form.</summary>
    internal static class LEEPTransferType
    {
        public const string FL = "FL";
        public const string CO = "CO";
        public const string IL = "IL";
        public const string PA = "PA";
        public const string TN = "TN";
        public const string UT = "UT";
        public const string VA = "VA";
    }

    /// <summary>The user the LEEP forms open for.</summary>
    internal static class CoreUtility
    {
        public static int LEEP
        {
            get { return Global._user_id; }
        }
    }

    /// <summary>The stored subscription as the Welcome window reads and records it.</summary>
    internal static class clsSubscriptionMethods
    {
        public static Subscription SubscriptionRead()
        {
            return Subscription.Find();
        }

        /// <summary>Makes the subscription the session's licence (Global._license), which the feature checks read.</summary>
        public static void SubscriptionSetMetaData(Subscription subscription)
        {
            Global._license = subscription;
        }

        /// <summary>Records the result of the check (Subscription.SaveToRegistry); nothing is recorded without a subscription.</summary>
        public static void SubscriptionWrite(Subscription subscription, bool licensed)
        {
            if (subscription != null)
            {
                subscription.SaveToRegistry(licensed);
            }
        }
    }

    internal static class clsGlobalForms
    {
        public static int UserId
        {
            get { return Global._user_id; }
        }
    }

    internal static class clsUtilityMethods
    {
        /// <summary>Records the opening of a screen in the system events, for this workstation.</summary>
        public static void EventLogInsert(int userId)
        {
            new DataAccess().AddAuditEntry("Open", Global._machine_id, userId, string.Empty, string.Empty, string.Empty, false);
        }
    }

    internal static class clsFormsActiveMethods
    {
        public static int FormsActiveCount()
        {
            return Application.OpenForms.Count;
        }

        public static void SetFocus(Form form)
        {
            form.Activate();
        }
    }

    internal static class clsMessages
    {
        public static void WindowStopWarning(string text)
        {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>The administrator mode of the session (Global._AdminMode).</summary>
    internal static class SecurityManager
    {
        public static bool AdminMode
        {
            get { return Global._AdminMode; }
            set { Global._AdminMode = value; }
        }
    }

    /// <summary>The program assembly's attributes.</summary>
    internal static class ApplicationAssembly
    {
        public enum AssemblyProperty
        {
            Title,
            Product,
            Company,
            Version
        }

        public static string GetAssemblyInfo(AssemblyProperty property)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            switch (property)
            {
                case AssemblyProperty.Title:
                    AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
                    return title != null ? title.Title : assembly.GetName().Name;
                case AssemblyProperty.Product:
                    AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
                    return product != null ? product.Product : assembly.GetName().Name;
                case AssemblyProperty.Company:
                    AssemblyCompanyAttribute company = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute));
                    return company != null ? company.Company : string.Empty;
                default:
                    return assembly.GetName().Version.ToString();
            }
        }
    }

    public static partial class Common
    {
        /// <summary>When the licence was last checked from the Welcome window (ticks); 0 until then.</summary>
        public static long LicenseChecked { get; set; }

        /// <summary>The program's settings file (Config.ini) as the Welcome window reads it.</summary>
        public static IniSettings IniWorker { get; } = new IniSettings();

        public sealed class IniSettings
        {
            /// <summary>The checked licence number stored in Config.ini; "0" when none is stored.</summary>
            public string GetCheckedLicense()
            {
                using (DBConnect db = new DBConnect())
                {
                    string value = TelvoLio.Utility.ConfigIniFile.ReadSetting(db, "CheckedLicense");
                    return string.IsNullOrEmpty(value) ? "0" : value;
                }
            }
        }
    }
}

namespace TelvoLio.License
{
    public partial class Subscription
    {
        /// <summary>The subscription's serial: the day number (days since 1 January 1900) it is checked on.</summary>
        public string SERIAL
        {
            get { return DayNumber(DateTime.Today).ToString(); }
        }

        /// <summary>The limits the licence sets on the disposition log.</summary>
        public Limits FastForwardInfo
        {
            get { return new Limits(IsLicensed ? licensedDaysRemaining : 0); }
        }

        public sealed class Limits
        {
            public Limits(int days)
            {
                DispositionLogLimit = days.ToString();
            }

            /// <summary>The days the licence still allows the disposition log ("0" when unlicensed).</summary>
            public string DispositionLogLimit { get; private set; }
        }
    }
}

namespace TelvoLio
{
    public partial class DBConnect
    {
        /// <summary>The day number (days since 1 January 1900) the stored licence key is valid until; 0 when none.</summary>
        public int dblExpires
        {
            get
            {
                using (Subscription subscription = Subscription.Find())
                    return subscription.ExpirationDate;
            }
        }

        /// <summary>How many times the program was started (the system events recorded).</summary>
        public int dblLaunch
        {
            get { return Convert.ToInt32(Select("SELECT COUNT(*) AS launches FROM systemevent", 0, 0, "", "", "", false).Rows[0][0]); }
        }

        public void ShowExpiresToday()
        {
            MessageBox.Show("The subscription expires today.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowExpired()
        {
            MessageBox.Show("The subscription has expired.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
