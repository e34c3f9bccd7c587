using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Resources;
using Dapper;
using TelvoLio.Models;

namespace TelvoLio.Backgrounds
{
    /// <summary>
    /// The background-check (state hold) data calls of the state windows (written from their callers): the per-store
    /// checkout settings (AppSetting rows named "store.setting", as DBConnect.SaveSetting with a section writes them)
    /// and the 4473 status rows (table Status, keyed by the 4473's id).
    /// </summary>
    public static class Services
    {
        /// <summary>A checkout setting of the store (AppSetting "storeId.name"); empty when none is stored.</summary>
        public static string CheckoutInfo(DataAccess data, int storeId, string name)
        {
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.Query<string>("SELECT Value FROM AppSetting WHERE Name = @Name", new { Name = storeId + "." + name }).FirstOrDefault() ?? string.Empty;
            }
        }

        /// <summary>Stores a checkout setting of the store (AppSetting "storeId.name").</summary>
        public static bool UpdateCheckoutInfo(DBConnect db, int storeId, string name, string value)
        {
            return db.SaveSetting(name, value, storeId.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The 4473 status rows with this status code (the 4473s waiting in that state).</summary>
        public static List<Status_Model> ckOut_Waiting(DataAccess data, int status)
        {
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.Query<Status_Model>("SELECT * FROM Status WHERE status = @status ORDER BY id", new { status = status }).ToList();
            }
        }

        /// <summary>
        /// Moves the 4473's status row to another status code with its comment and text; only a row that has a last
        /// modified date is moved. True when it was moved.
        /// </summary>
        public static bool PushLowPriority(DataAccess data, int id, string comment, int status, string statusText)
        {
            using (IDbConnection connection = new SqlConnection(data.ConnectionString))
            {
                return connection.Execute("UPDATE Status SET status = @status, Comment = @comment, status_text = @statusText, Updated = @now WHERE id = @id AND LastUpdatedDate IS NOT NULL",
                    new { status = status, comment = comment, statusText = statusText, now = DateTime.Now, id = id }) > 0;
            }
        }
    }

    /// <summary>
    /// The texts of the background-check messages (a resource class). The window's .resx resources are not in the
    /// tree, so each read reports the missing resources, as the other windows' designers do.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        private static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("TelvoLio.Backgrounds.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        private static string Text(string name) => ResourceManager.GetString(name, CultureInfo.CurrentUICulture);

        internal static string BypassNICS => Text("BypassNICS");
        internal static string DatabaseError => Text("DatabaseError");
        internal static string InternetIsRequired => Text("InternetIsRequired");
        internal static string InternetIsRequiredTitle => Text("InternetIsRequiredTitle");
        internal static string NICSFailed => Text("NICSFailed");
        internal static string NICSResultTitlefailed => Text("NICSResultTitlefailed");
        internal static string NICSResultTitlesuccess => Text("NICSResultTitlesuccess");
        internal static string PreviousNICS => Text("PreviousNICS");
    }

    /// <summary>The background-check setup values (written from their callers).</summary>
    internal static class SetupForm
    {
        /// <summary>Where the NICS check is made (the NICSLOCATION setting), shown as the proceed date dialog's title.</summary>
        internal static string NICSLocation => Utility.CommonFunctions.AppSetting("NICSLOCATION");
    }
}
