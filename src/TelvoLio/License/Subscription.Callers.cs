using System;
using Microsoft.Win32;

namespace TelvoLio.License
{
    /// <summary>
    /// The subscription as the main window, the welcome window and the licence checks read it under other names
    /// (written from the class's own data: the stored key's user, user count, validity date and e-mail, the expiry and
    /// evaluation flags and the availability flag). A subscription counts as licensed only while its licence is
    /// available and not expired, as LicenseFeatures grants features; nothing here makes a licence available.
    /// </summary>
    public partial class Subscription
    {
        /// <summary>The day number (days since 1 January 1900) the stored key is valid until; 0 when it has no date.</summary>
        public int ExpirationDate
        {
            get
            {
                DateTime validTill;
                return DateTime.TryParse(licenseValidTill, out validTill) ? DayNumber(validTill) : 0;
            }
        }

        /// <summary>The expiry day number (ExpirationDate), as the status line reads it.</summary>
        public int Days
        {
            get { return ExpirationDate; }
        }

        /// <summary>Days left until the key expires.</summary>
        public int RemainingDays
        {
            get { return licensedDaysRemaining; }
        }

        /// <summary>The subscription's term.</summary>
        public int LicensedDays
        {
            get { return subscriptionTerm; }
        }

        /// <summary>The subscription's category: its term, as the status line shows it where LicensedDays stands elsewhere.</summary>
        public int Category
        {
            get { return subscriptionTerm; }
        }

        /// <summary>The number of users the key licenses.</summary>
        public int Licensed
        {
            get { return licensedUserCount; }
        }

        public int LicenseCount
        {
            get { return licensedUserCount; }
        }

        public int Id
        {
            get { return subscriptionID; }
        }

        public string Email
        {
            get { return licensedEmail; }
        }

        public string Owner
        {
            get { return licensedUser; }
        }

        public string LicenseOwner
        {
            get { return licensedUser; }
        }

        public bool IsExpired
        {
            get { return isExpired; }
        }

        public bool IsTrial
        {
            get { return isEvaluation; }
        }

        /// <summary>Licensed: the licence is available and not expired.</summary>
        public bool IsLicensed
        {
            get { return licenseAvaiable && !isExpired; }
        }

        public bool IsValid
        {
            get { return IsLicensed; }
        }

        public bool IsActive
        {
            get { return IsLicensed; }
        }

        /// <summary>A licensed subscription with a stored subscription record that is no evaluation.</summary>
        public bool IsRegistered
        {
            get { return IsLicensed && !isEvaluation && subscriptionID != 0; }
        }

        /// <summary>A subscription read from the database is a licence, not a message broadcast by the maker's service.</summary>
        public bool IsBroadcast
        {
            get { return false; }
        }

        /// <summary>Renewal is needed while the subscription is not licensed.</summary>
        public bool RenewalRequired()
        {
            return !IsLicensed;
        }

        /// <summary>Marks the licence unavailable.</summary>
        public void Invalidate()
        {
            licenseAvaiable = false;
        }

        /// <summary>The status of the subscription: its user and how long the key is valid.</summary>
        public string GetStatus()
        {
            if (isExpired)
                return string.Format("{0}: expired {1}", licensedUser, licenseValidTill);
            return string.Format("{0}: valid till {1} ({2} days)", licensedUser, licenseValidTill, licensedDaysRemaining);
        }

        /// <summary>Writes the result of the licence check to this user's registry key of the program.</summary>
        public void SaveToRegistry(bool licensed)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\FFL Tools"))
            {
                key.SetValue("Licensed", licensed.ToString());
                key.SetValue("LicenseValidTill", licenseValidTill);
            }
        }

        /// <summary>The stored subscription.</summary>
        public static Subscription Find()
        {
            return new Subscription();
        }

        public static Subscription Get()
        {
            return new Subscription();
        }

        /// <summary>
        /// Whether the session with the maker's online licence service is authenticated. That service is not shipped
        /// and cannot be reached, so it never is, and no activation is logged online.
        /// </summary>
        public static bool IsWCFAuthenticated
        {
            get { return false; }
        }

        /// <summary>The status text of the stored subscription.</summary>
        public static string StatusText
        {
            get
            {
                using (Subscription current = new Subscription())
                    return current.GetStatus();
            }
        }

        /// <summary>The status is shown while the stored subscription is not licensed.</summary>
        public static bool ShowStatus
        {
            get
            {
                using (Subscription current = new Subscription())
                    return !current.IsLicensed;
            }
        }

        /// <summary>The support address: the e-mail of the stored key.</summary>
        public static string SupportText
        {
            get
            {
                using (Subscription current = new Subscription())
                    return current.Email;
            }
        }

        public static bool ShowSupport
        {
            get { return ShowStatus; }
        }

        /// <summary>Whether the stored subscription is licensed, so the program may keep working.</summary>
        public static bool IsAvailableDueToNotWorking()
        {
            using (Subscription current = new Subscription())
                return current.IsLicensed;
        }

        /// <summary>The date as a day number (days since 1 January 1900).</summary>
        internal static int DayNumber(DateTime date)
        {
            return (date.Date - new DateTime(1900, 1, 1)).Days;
        }
    }
}
