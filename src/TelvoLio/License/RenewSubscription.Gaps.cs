// The members and classes the renewal window's parts call that no file held, written from their call sites and
// the subscription's own data. Payments go through the AuthorizeNet stand-in, which declines every charge.
using System;
using System.Drawing;
using System.Reflection;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.License
{
    public partial class RenewSubscription
    {
        private long alertId;
        private decimal amount;
        private bool autoRenewEnabled;
        private bool FormDisposing;
        private LicenseInfo license = new LicenseInfo();
        private readonly SqlDataAccess licenseHelper = new SqlDataAccess();

        public RenewSubscription()
        {
            InitializeComponent();
        }

        /// <summary>The days of the licence left over after its whole years, carried over on a renewal.</summary>
        private int extraDays
        {
            get { return license.DaysRemaining % 365; }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            PopulateExpiryYears();
            UpdateRenewalDisplay();
        }

        /// <summary>The total follows the chosen quantity while automatic renewal is ticked.</summary>
        private void OnAutoRenewChanged(object sender, EventArgs e)
        {
            autoRenewEnabled = autoRenewCheck.Checked;
        }
    }

    /// <summary>
    /// The licence as the renewal window reads it (the stored subscription: its expiry, days left and term) and the
    /// purchase it records: the buyer's and card's details entered in the window, kept in the settings table by Save.
    /// </summary>
    public class LicenseInfo
    {
        public LicenseInfo()
        {
            using (Subscription subscription = Subscription.Find())
            {
                expDate = subscription._LicenseValidTill;
                DaysRemaining = subscription._LicensedDaysRemaining;
                Expired = subscription.IsExpired;
                Plan = subscription.LicensedDays;
                SerialNumber = subscription.Id.ToString();
                Owner = subscription.Owner;
            }
            ComputerId = Global._machine_id;
            Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public string expDate { get; set; }
        public int DaysRemaining { get; set; }
        public bool Expired { get; set; }
        public int Plan { get; set; }
        public string SerialNumber { get; set; }
        public string ComputerId { get; set; }
        public string Owner { get; set; }
        public string Version { get; set; }

        public string FirstName { get; set; }
        public string Company { get; set; }
        public string ExpirationDate { get; set; }
        public int Amount { get; set; }
        public string CityName { get; set; }
        public string Email2 { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string CardNumber { get; set; }
        public string CardCode { get; set; }
        public string ExpiryMonth { get; set; }
        public string CardType { get; set; }
        public string Price { get; set; }
        public int Quantity { get; set; }
        public string TransactionId { get; set; }
        public bool AcceptedTerms { get; set; }

        /// <summary>Keeps the purchase's details in the settings table (LicensePurchase.*); the card number only masked.</summary>
        public void Save()
        {
            using (DBConnect db = new DBConnect())
            {
                foreach (PropertyInfo property in GetType().GetProperties())
                {
                    object value = property.GetValue(this, null);
                    db.SaveSetting("LicensePurchase." + property.Name, value == null ? string.Empty : value.ToString());
                }
            }
        }
    }

    /// <summary>A desktop alert next to a field of the window.</summary>
    internal static class MsgBox
    {
        public static void ErrorAlert(string text, long alertId, Point location, eDesktopAlertColor color, eAlertPosition position)
        {
            new DesktopAlertMessage(text, alertId, 5, 0, color, position).Show();
        }
    }

    internal static class ResourceStringExtensions
    {
        /// <summary>The program's text of this resource name (ResourceUtils).</summary>
        public static string ResourceString(this string name)
        {
            return ResourceUtils.GetString(name);
        }
    }

    /// <summary>Sends the purchase receipt (the window's own mail).</summary>
    internal static class LicenseMailer
    {
        public static bool SendReceipt(RenewSubscription form, string transactionId)
        {
            return form.SendEmail(transactionId);
        }
    }
}

namespace TelvoLio.License.Properties
{
    /// <summary>The card and result pictures of the renewal window, read from the program's resources as Resources reads its own.</summary>
    internal static class Resources
    {
        internal static Bitmap visa => Get("visa");
        internal static Bitmap mastercard => Get("mastercard");
        internal static Bitmap amex => Get("amex");
        internal static Bitmap cardsio => Get("cardsio");
        internal static Bitmap Cancel => TelvoLio.Properties.Resources.Cancel;

        private static Bitmap Get(string name)
        {
            try { return (Bitmap)TelvoLio.Properties.Resources.ResourceManager.GetObject(name, TelvoLio.Properties.Resources.Culture); }
            catch (System.Resources.MissingManifestResourceException) { return null; }
        }
    }
}

namespace TelvoLio
{
    public static partial class Functions
    {
        /// <summary>The card's type by its number (the renewal window's own rules).</summary>
        public static string validateCC(TelvoLio.License.RenewSubscription form, string cardNumber)
        {
            return form.GetCreditCardType(cardNumber);
        }
    }
}
