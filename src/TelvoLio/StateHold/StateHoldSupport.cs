using System;
using System.Data;

namespace TelvoLio.StateHold
{
    /// <summary>Program state the state hold window reads as Core.* (written from its callers).</summary>
    internal static class Core
    {
        /// <summary>True when the store keeps its 4473s in the program (Global.F4473Enabled).</summary>
        public static bool F4473Enabled() => Global.F4473Enabled;

        /// <summary>The signed-in user's id.</summary>
        public static int CurrentUser() => Global._user_id;
    }

    /// <summary>The days the store is closed: a new, empty table the window adds its date column and days to.</summary>
    internal static class Hours
    {
        public static DataTable GetTable() => new DataTable("Hours");
    }

    /// <summary>
    /// The window's two switches under the names it reads them by: the NTN / signature checks run when the store
    /// checks through the ATF (Global.UsingATF); signatures are taken on the pad (Global.UsingSignaturePad).
    /// </summary>
    internal static class Locked
    {
        public static bool LockedDownRevolutionary() => Global.UsingATF;

        public static bool SignatureApp() => Global.UsingSignaturePad;
    }

    internal static class StringsEx
    {
        /// <summary>Compares two texts ignoring case.</summary>
        public static bool EqualsIC(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Column names of the state hold grid.</summary>
    internal static class DataGridViewColumns
    {
        /// <summary>The 4473's id column (the one the other menu commands read as "Transfer ID").</summary>
        public const string clID = "Transfer ID";
    }

    internal static class GlobalActionsBackground
    {
        /// <summary>True when the program is connected (Global._Connected), so the ATF eForms status can be checked.</summary>
        public static bool IsServiceAvailable() => Global._Connected;
    }

    /// <summary>Names of the window's local settings.</summary>
    internal static class LocalSettings
    {
        public const string LS_ACTIVATE_STATE_HOLD = "LS_ACTIVATE_STATE_HOLD";
    }

    /// <summary>The ATF eForms status values and report arguments the state hold window uses.</summary>
    internal static class TelvoLiohared
    {
        /// <summary>The eForms status of a 4473 that waits (0 is no status).</summary>
        public const int ATFE_Status_Waiting = 1;

        /// <summary>The proceed date dialog's title for an eForms date.</summary>
        public const string ATFE = "ATF eForms";

        /// <summary>The report's arguments: the 4473's own rows (1), with no further filter texts.</summary>
        public const int ATFEReport_TradeName = 1;
        public const string ATFEReport_ExpDate = "";
        public const string ATFEReport_ShipFirst = "";
        public const string ATFEReport_ByLast = "";
    }
}
