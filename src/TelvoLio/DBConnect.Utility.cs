using System;
using System.Globalization;
using System.Windows.Forms;

namespace TelvoLio
{
    public partial class DBConnect
    {
        /// <summary>
        /// The helpers DBConnect's query methods call as Utility.X (DBConnect.FFLDispose.cs, DBConnect_CMN.cs).
        /// They stand inside DBConnect because TelvoLio.Utility is a namespace (128 files import it),
        /// so no class TelvoLio.Utility can hold them.
        /// </summary>
        private static class Utility
        {
            /// <summary>
            /// A date given as text, as the month/day/year text the connection reads (each
            /// connection runs SET DATEFORMAT mdy). Text that is no date is passed on unchanged.
            /// </summary>
            public static string FormatDateTime(string date)
            {
                DateTime value;
                if (DateTime.TryParse(date, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                    || DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                    return value.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                return date;
            }

            /// <summary>Shows a failure to the user.</summary>
            public static void ShowError(string text)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            /// <summary>Writes a failure to the error log, naming where it happened; shows it too when asked.</summary>
            public static void WriteException(string text, string source, bool show)
            {
                TelvoLio.ErrorLogger.AddtoLog(source + ": " + text);
                if (show) ShowError(text);
            }

            /// <summary>
            /// Whether the column at index is the last one an UPDATE's SET list writes, and so takes the
            /// ending without a separator: the table's last column, or the one before it when the key
            /// column, which the SET list leaves out, is last.
            /// </summary>
            public static bool IsLastSetColumn(System.Data.DataTable table, int index, string key)
            {
                int last = table.Columns.Count - 1;
                return index == last || (index == last - 1 && table.Columns[last].ColumnName.Equals(key));
            }

            /// <summary>SQL text and parameter names of the CMN queries: kept in a table that is not shipped.</summary>
            public static class Strings
            {
                private static string Hidden(string name)
                {
                    throw new NotSupportedException("hidden table Utility.Strings is not shipped (index " + name + ")");
                }

                public static string Connect_UpdateData { get { return Hidden("Connect_UpdateData"); } }
                public static string Connect_Select_CMNDataClientID { get { return Hidden("Connect_Select_CMNDataClientID"); } }
                public static string Connect_UpdateDataLS { get { return Hidden("Connect_UpdateDataLS"); } }
                public static string Connect_Update4473DataNFA { get { return Hidden("Connect_Update4473DataNFA"); } }
                public static string Connect_SelectDataJoinedStates { get { return Hidden("Connect_SelectDataJoinedStates"); } }
                public static string Parameter_ID { get { return Hidden("Parameter_ID"); } }
                public static string Parameter_4473Comments { get { return Hidden("Parameter_4473Comments"); } }
                public static string Parameter_Status { get { return Hidden("Parameter_Status"); } }
                public static string Parameter_CMN_NICSStatus { get { return Hidden("Parameter_CMN_NICSStatus"); } }
                public static string Parameter_TodaysDate { get { return Hidden("Parameter_TodaysDate"); } }
                public static string Parameter_CMN_Type { get { return Hidden("Parameter_CMN_Type"); } }
                public static string Parameter_NFA { get { return Hidden("Parameter_NFA"); } }
                public static string Parameter_CMN_Wait { get { return Hidden("Parameter_CMN_Wait"); } }
                public static string CMN_WaitPeriod { get { return Hidden("CMN_WaitPeriod"); } }
            }

            /// <summary>SQL text and parameter names of the vendor and store queries: kept in a table that is not shipped.</summary>
            public static class ConstantStrings
            {
                private static string Hidden(string name)
                {
                    throw new NotSupportedException("hidden table Utility.ConstantStrings is not shipped (index " + name + ")");
                }

                public static string Connect_Select_VendorExpired { get { return Hidden("Connect_Select_VendorExpired"); } }
                public static string CmnTitle_VendorID { get { return Hidden("CmnTitle_VendorID"); } }
                public static string Connect_Update_StoreInfo { get { return Hidden("Connect_Update_StoreInfo"); } }
                public static string StoreInfoParam_TradeName { get { return Hidden("StoreInfoParam_TradeName"); } }
                public static string StoreInfoParam_Street1 { get { return Hidden("StoreInfoParam_Street1"); } }
                public static string StoreInfoParam_Street2 { get { return Hidden("StoreInfoParam_Street2"); } }
                public static string StoreInfoParam_City { get { return Hidden("StoreInfoParam_City"); } }
                public static string StoreInfoParam_State { get { return Hidden("StoreInfoParam_State"); } }
                public static string StoreInfoParam_Zip { get { return Hidden("StoreInfoParam_Zip"); } }
                public static string StoreInfoParam_Phone { get { return Hidden("StoreInfoParam_Phone"); } }
                public static string StoreInfoParam_Fax { get { return Hidden("StoreInfoParam_Fax"); } }
                public static string StoreInfoParam_FFL { get { return Hidden("StoreInfoParam_FFL"); } }
                public static string StoreInfoParam_Pawn { get { return Hidden("StoreInfoParam_Pawn"); } }
                public static string StoreInfoParam_SolePro { get { return Hidden("StoreInfoParam_SolePro"); } }
                public static string StoreInfoParam_Manufact { get { return Hidden("StoreInfoParam_Manufact"); } }
                public static string StoreInfoParam_EIN { get { return Hidden("StoreInfoParam_EIN"); } }
                public static string StoreInfoParam_StoreID { get { return Hidden("StoreInfoParam_StoreID"); } }
            }
        }
    }
}
