using System.Data;

namespace App.Payments.Receipts
{
    // Helper call: the data row behind a row view.
    internal static class InstanceHolder0202
    {
        public static DataRow Invoke(DataRowView view) => view.Row;
    }
}
