using System.Windows.Forms;

namespace TelvoLio.Dispositions
{
    /// <summary>The session values the Form 3 disposition window's save reads (written from its calls).</summary>
    internal static class WorkSpaceData
    {
        /// <summary>Whether QuickBooks is used (Global._QuickBooks).</summary>
        public static bool QuickBooksMode()
        {
            return Global._QuickBooks;
        }

        /// <summary>Whether the session holds a working QuickBooks connection to read and write through (Global._QuickBooksConnected).</summary>
        public static bool QuickBooksModeReadWrite()
        {
            return Global._QuickBooksConnected;
        }

        /// <summary>The program's open windows.</summary>
        public static FormCollection FormCollection()
        {
            return Application.OpenForms;
        }

        /// <summary>Whether the FFL to FFL packing slip is printed with a transfer (Global._FFLtoFFLPackingSlip).</summary>
        public static bool boIncludeUsers()
        {
            return Global._FFLtoFFLPackingSlip;
        }

        /// <summary>The packing slip's layout switch (Global._FFLPackingSlipPortrait), which the slip's writer takes.</summary>
        public static bool boIncludePrint()
        {
            return Global._FFLPackingSlipPortrait;
        }
    }

    /// <summary>The signed-in user, as the Form 3 disposition window records it.</summary>
    internal static class SecurityManagement
    {
        public static string GetCurrentUserName()
        {
            return Global._UserName;
        }
    }
}
