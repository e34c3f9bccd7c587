using System.Data.Common;

namespace System.Data.CData.QuickBooks
{
    /// <summary>Handles QuickBooksDataAdapter.RowUpdated.</summary>
    public delegate void RowUpdatedEventHandler(object sender, RowUpdatedEventArgs e);
}
