using System.Data;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.QBCustomer
{
    /// <summary>The catalogs the customer window opens (AppSettings.X in its code): the QuickBooks list copies and the program's own.</summary>
    internal static class AppSettings
    {
        public static string TelvoLioQuickBooksConnectionString => "QB";
        public static string TelvoLioConnectionString => "telvolio";
    }

    /// <summary>The window setup and help the customer windows call (Utilities.X in their code).</summary>
    internal static class Utilities
    {
        /// <summary>As the sibling windows do after InitializeComponent: the program's prompts belong to this window and show its logo.</summary>
        public static void FFLFormShow(Form form, string name)
        {
            SingletonHolder051.Apply(form, SingletonHolder41.Resolve(form));
        }

        public static void ShowHelp(string topic)
        {
            TelvoLio.Utility.Utility.ShowHelpString(topic);
        }
    }

    /// <summary>The value the save worker reports when it starts (Common.ProgressBar).</summary>
    internal static class Common
    {
        public const int ProgressBar = 0;
    }

    /// <summary>The outcome of a save, added to the alert counter and handed to the alert.</summary>
    internal static class PassFail
    {
        public const int Pass = 1;
        public const int Fail = 2;
    }

    internal static class DataTableExtensions
    {
        /// <summary>Names the table the rows are saved under (the same step reads qbCustomersDT.TableName = ... in AddQBCustomer).</summary>
        public static void AddCol(this DataTable table, string name)
        {
            table.TableName = name;
        }
    }
}
