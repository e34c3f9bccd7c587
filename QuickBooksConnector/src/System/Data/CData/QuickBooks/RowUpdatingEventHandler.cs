using System.Data.Common;

namespace System.Data.CData.QuickBooks
{
    /// <summary>Handles QuickBooksDataAdapter.RowUpdating.</summary>
    public delegate void RowUpdatingEventHandler(object sender, RowUpdatingEventArgs e);
}
