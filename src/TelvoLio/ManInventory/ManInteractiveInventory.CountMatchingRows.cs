/*
 * Counts the checked rows in the primary grid and shows the count on actionButton2, enabling it
 * with a singular or plural label, or disabling it when none are checked.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using TelvoLio;
using TelvoLio.NFA;
using TelvoLio.Properties;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TelvoLio.ManInventory
{
    using Resources = TelvoLio.Manufacturing.Properties.Resources;

    public partial class ManInteractiveInventory : OfficeForm
    {
        private void CountMatchingRows()
        {
            GridPanel val = gridControl.PrimaryGrid;
            int num = 0;
            try
            {
                // If an element isn't a GridRow or its first cell can't convert to a boolean, the
                // empty catch swallows the exception and the button keeps its previous text and
                // state.
                foreach (GridElement item in val.ActiveRows)
                {
                    // A null cell value converts to false, so unset checkbox cells are not
                    // counted.
                    if (Convert.ToBoolean(((GridRow)item).Cells[0].Value))
                    {
                        num += 1;
                    }
                }
                UpdateButtonState(num);
            }
            catch
            {
            }
        }
        private void UpdateButtonState(int proNUM)
        {
            if (proNUM > 0)
            {
                actionButton2.Enabled = true;
                // One checked row uses the singular format; two or more, e.g. 3, use the plural
                // one with 3 filled in.
                if (proNUM == 1)
                {
                    actionButton2.Text = string.Format(Resources.MLConvertProNumSelectedRows1Line3Line3Line3Line3, proNUM);
                }
                else
                {
                    actionButton2.Text = string.Format(Resources.MLConvertProNumSelectedRows1Line4Line4Line4Line4, proNUM);
                }
            }
            else
            {
                actionButton2.Text = Resources.MLConvertToSO;
                actionButton2.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
