using System.Data;

namespace TelvoLio.Core.UI
{
    /// <summary>The state of the store's licence (FFL), which the FFL search starts from (written from the main window's opener).</summary>
    public static class FflNumberStateProvider
    {
        /// <summary>The state column of the store's licence row (Global._StoreInfoDT); empty when there is none.</summary>
        public static string Invoke()
        {
            DataTable store = Global._StoreInfoDT;
            if (store == null || store.Rows.Count == 0 || !store.Columns.Contains("state"))
                return string.Empty;
            return store.Rows[0]["state"].ToString();
        }
    }
}
