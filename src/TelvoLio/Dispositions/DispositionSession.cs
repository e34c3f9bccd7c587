using System;
using TelvoLio.Models;

namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The signed-in user as the electronic 4473 and export windows ask about it (Facade.Instance.CurrentUser):
    /// written from their callers over the program's session values (Global) and the user's own settings.
    /// </summary>
    internal sealed class Facade
    {
        private static readonly Facade instance = new Facade();

        public static Facade Instance
        {
            get { return instance; }
        }

        /// <summary>The signed-in user (Global._user_id), read afresh each time.</summary>
        public SessionUser CurrentUser
        {
            get { return new SessionUser(Global._user_id); }
        }
    }

    /// <summary>What the disposition windows ask of the signed-in user.</summary>
    internal sealed class SessionUser
    {
        private readonly int userId;

        public SessionUser(int userId)
        {
            this.userId = userId;
        }

        /// <summary>An administrator (the users row's admin mark).</summary>
        public bool IsSysAdmin
        {
            get
            {
                using (DataAccess data = new DataAccess())
                {
                    return data.Get<bool>("SELECT [admin] FROM dbo.[users] WHERE [id] = @para_int_1", userId);
                }
            }
        }

        /// <summary>Dispositions take transaction numbers (Global._UseTransactionNumber).</summary>
        public bool AssignTransNumber
        {
            get { return Global._UseTransactionNumber; }
        }

        /// <summary>The transaction number is typed in rather than taken from the sequence (Global._TransNumberOverride).</summary>
        public bool MunitionsTransNumber
        {
            get { return Global._TransNumberOverride; }
        }

        /// <summary>The security override is on (Global._Security).</summary>
        public bool SecurityOverride
        {
            get { return Global._Security; }
        }

        /// <summary>Transfer forms are printed (Global._TransferReceipt).</summary>
        public bool PrintTransfer
        {
            get { return Global._TransferReceipt; }
        }

        /// <summary>The user's MultipleAddress setting: multiple-address dispositions take their own sequence.</summary>
        public bool MultipleAddress
        {
            get { return UserFlag("MultipleAddress"); }
        }

        /// <summary>The user's MultiClosed setting: an overridden disposition is recorded as closed.</summary>
        public bool MultiClosed
        {
            get { return UserFlag("MultiClosed"); }
        }

        /// <summary>The user's RecordSales setting: each disposed firearm gets a sales record.</summary>
        public bool RecordSales
        {
            get { return UserFlag("RecordSales"); }
        }

        private bool UserFlag(string setting)
        {
            using (DataAccess data = new DataAccess())
            {
                return data.GetUserSetting(userId, setting).ToBool();
            }
        }
    }

    /// <summary>The roles the electronic 4473 window checks: an administrator, and the account types that change what it allows.</summary>
    internal static class SecurityValidationFacade
    {
        public static bool IsAdmin()
        {
            return Facade.Instance.CurrentUser.IsSysAdmin;
        }

        /// <summary>An installation with no dealer account (account type "None", Global._LicenseType): it prints and does not submit.</summary>
        public static bool IsFan()
        {
            return Global._LicenseType == "None";
        }

        /// <summary>A law enforcement account (Global._LicenseType "Law Enforcement").</summary>
        public static bool IsLawEnforcement()
        {
            return Global._LicenseType == "Law Enforcement";
        }
    }

    /// <summary>The id the electronic 4473 window records its work under: the signed-in user's.</summary>
    internal static class SystemConstant
    {
        public static int GetSystemType()
        {
            return Global._user_id;
        }
    }

    /// <summary>The catalog the window's DBConnect opens: the program's own (DBConnect's default).</summary>
    internal static class ApplicationConstant
    {
        public static string GetApplicationName()
        {
            return "telvolio";
        }
    }

    /// <summary>The stored settings the electronic 4473 window reads by name.</summary>
    internal static class LocalSettings
    {
        /// <summary>A deleted incomplete 4473 is kept as a PDF first (setting SaveDeletedForms).</summary>
        public static bool SaveDeletedForms
        {
            get
            {
                using (DataAccess data = new DataAccess())
                {
                    return data.GetSettingBool("SaveDeletedForms");
                }
            }
        }
    }

    /// <summary>Small conversions and switches of the electronic 4473 window.</summary>
    internal static class Statics
    {
        /// <summary>A cell value as text; null and DBNull give an empty text.</summary>
        public static string ToString(object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// Dispositions are invoiced through QuickBooks (Global._QuickBooks): a form is submitted only once its
        /// sales receipt or invoice is made (SetAddressButtons).
        /// </summary>
        public static bool IsFlintFFL()
        {
            return Global._QuickBooks;
        }
    }

    /// <summary>The export window's session values.</summary>
    internal static class V
    {
        /// <summary>Scans play their sounds (Global._Sound).</summary>
        public static bool PlaySounds
        {
            get { return Global._Sound; }
        }

        /// <summary>The export mark is locked (setting ExportLocked).</summary>
        public static bool ExportLocked
        {
            get
            {
                using (DataAccess data = new DataAccess())
                {
                    return data.GetSettingBool("ExportLocked");
                }
            }
        }
    }
}
