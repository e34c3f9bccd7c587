/*
 * Builds a print preview of the inventory grid and resets the print-time state each time a print
 * job begins. ShowPrintPreview copies gridData, passes the copy to dataGrid, then shows a preview
 * dialog bound to printDocument. OnBeginPrint refills stringFormat, clears columnLefts and
 * columnWidths, and resets pageNumber, rowIndex, continuePrinting, drawGroupHeader and
 * columnWidthTotal. Editing a grid cell recounts matching rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace TelvoLio.ManInventory
{
    using DataAccess = global::DataAccess;
    public partial class ManInteractiveInventory : OfficeForm
    {
        private void ShowPrintPreview(object sender, EventArgs e)
        {
            // The preview works on a copy of gridData, not on the table behind it.
            DataTable table = DataAccess.DataTableCloner.Invoke(gridData);
            DataAccess.PrintTableSetup.Invoke(DataAccess.SingletonHolder67.Invoke(table), DataAccess.ConfigValues.GetInt32(22220));
            DataAccess.SingletonHolder0552.Invoke(dataGrid, table);
            PrintPreviewDialog printPreview = DataAccess.PrintPreviewFactory.Create();
            // The dialog size comes from two config values: width first, then height.
            DataAccess.SingletonHolder111.Invoke(printPreview, new Size(DataAccess.ConfigValues.GetInt32(22224), DataAccess.ConfigValues.GetInt32(22228)));
            DataAccess.PrintDocumentBinder.Invoke(printPreview, printDocument);
            DialogResult result = DataAccess.SingletonHolder0412.Invoke(printPreview);
        }

        private void OnGridCellValueChanged(object sender, GridCellValueChangedEventArgs e)
        {
            // Every cell edit recounts, so the match count follows edits as they happen.
            CountMatchingRows();
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // A config value becomes a flag through != 0, so any nonzero value turns it on.
                DataAccess.SingletonHolder1222.Invoke(DataAccess.PrintDocumentWrapper.Invoke(printDocument), DataAccess.ConfigValues.GetInt32(22232) != 0);

                stringFormat = DataAccess.Singleton079.Create();
                DataAccess.StringAlignmentSetter.Invoke(stringFormat, (StringAlignment)DataAccess.ConfigValues.GetInt32(22236));
                DataAccess.Singleton086.Invoke(stringFormat, (StringAlignment)DataAccess.ConfigValues.GetInt32(22240));
                DataAccess.SingletonHolder027.Invoke(stringFormat, (StringTrimming)DataAccess.ConfigValues.GetInt32(22244));

                // Both lists are cleared at the start of each job, so a later print does not add
                // to the previous job's entries.
                DataAccess.ListClearer.Invoke(columnLefts);
                DataAccess.ListClearer.Invoke(columnWidths);

                pageNumber = DataAccess.ConfigValues.GetInt32(22248);
                rowIndex = DataAccess.ConfigValues.GetInt32(22252);
                continuePrinting = DataAccess.ConfigValues.GetInt32(22256) != 0;
                drawGroupHeader = DataAccess.ConfigValues.GetInt32(22260) != 0;
                // The column total starts from a config value and then adds each column's width.
                // For example, a start of 0 with widths 100 and 150 gives 250.
                columnWidthTotal = DataAccess.ConfigValues.GetInt32(22264);

                IEnumerator enumerator = DataAccess.SingletonHolder038.Invoke(DataAccess.InstanceHolder135.Invoke(dataGrid));
                try
                {
                    while (DataAccess.EnumeratorMover.Invoke(enumerator))
                    {
                        // An item that is not a DataGridViewColumn throws here, and the catch
                        // below handles it.
                        var col = (DataGridViewColumn)DataAccess.EnumeratorCurrent.Invoke(enumerator);
                        columnWidthTotal += DataAccess.SingletonHolder1162.Invoke(col);
                    }
                }
                finally
                {
                    // As foreach does, the enumerator is disposed only if it implements
                    // IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        DataAccess.SingletonHolder119.Invoke(disposable);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during setup is shown in a message box instead of being thrown, and
                // the state reset above may be left only partly done.
                DialogResult result = DataAccess.InstanceHolder095.Create(DataAccess.InstanceHolder030.Invoke(ex), DataAccess.ResourceStrings.GetString(3466), (MessageBoxButtons)DataAccess.ConfigValues.GetInt32(22268), (MessageBoxIcon)DataAccess.ConfigValues.GetInt32(22272));
            }
        }
    }
}
