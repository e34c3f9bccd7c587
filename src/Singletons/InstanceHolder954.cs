using System.Data;

namespace Singletons
{
    /// <summary>
    /// The rows that differ between two tables.
    /// </summary>
    internal static class InstanceHolder954
    {
        public static DataTable Call(TelvoLio.Core.UI.RibbonFormMain form, DataTable first, DataTable second)
        {
            return form.getDifferentRecords(first, second);
        }
    }
}
