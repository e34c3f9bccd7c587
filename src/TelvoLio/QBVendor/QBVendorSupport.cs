using System;
using TelvoLio.WebHelp;

namespace TelvoLio.QBVendor
{
    /// <summary>The vendor window's small helpers (Common.X in its code), written from their calls.</summary>
    internal static class Common
    {
        /// <summary>Keeps today's date as the date the user last worked with the program, in the program's settings.</summary>
        public static void updateUserLastUsedDate(string user)
        {
            using (var db = new DBConnect())
                db.UpdateSettingsInfo("UserLastUsedDate_" + user, DateTime.Now.ToString("s"));
        }

        public static bool IsEmptyString(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }

        /// <summary>The help page of the topic in the program's help folder.</summary>
        public static string GetHelpURL(string topic)
        {
            return System.IO.Path.Combine(HelpForm.HelpFolder, topic + ".htm");
        }
    }

    /// <summary>The vendor window's link of a program vendor to a QuickBooks vendor (QBClass.UpdateQBVendorList in its code).</summary>
    internal static class QBClass
    {
        public static void UpdateQBVendorList(ref DBConnect db, int vendorId, string qbVendorId, string qbVendorName)
        {
            db.InsertQBVendorxRef(vendorId, qbVendorId, qbVendorName);
        }
    }
}
