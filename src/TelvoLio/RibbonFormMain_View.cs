/*
 * Loads inventory report filter values from a database query into four ribbon filter items on the
 * main form. Each item is tinted by its numeric value. UpdateInvFilters reads one table and walks
 * its rows, writing a cell into an item only for rows 0 to 3, with GetFilterToolTipColor choosing
 * the colour. It then releases the connection, refreshes the status bar text and closes the ribbon
 * options. The fourth item changes only when inventory is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Seller;
using TelvoLio.Utility;
using TelvoLio.Properties;

namespace TelvoLio
{
    public partial class RibbonFormMain : RibbonForm
    {
        private void UpdateInvFilters()
        {
            DBConnect gc = DataHelper.NewCn(Literal.DbData);
            // The query runs before the try block, so an exception here is not swallowed by the
            // catch below and propagates to the caller.
            System.Data.DataTable dt = Database.DbQuery(gc);

            try
            {
                // Row n is read only at column n, so the table is walked diagonally; rows past
                // index 3 match no case and are skipped.
                for (int ctr = 0; ctr < dt.Rows.Count; ctr++)
                {
                    // Reset for every row, so a blank item or a failed read of the old text leaves
                    // this starting value instead of the previous item's length.
                    int prev = Literal.Zero;
                    switch (ctr)
                    {
                        case 0:
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(inventoryMfgReportExcludeTooltipFilter.Text)) { prev = inventoryMfgReportExcludeTooltipFilter.Text.Length; }
                            }
                            catch { }
                            // Declared in the first switch section but scoped to the whole switch
                            // block, which is why the later cases assign size without declaring
                            // it.
                            int size = Generic.ToInt(dt.Rows[ctr][0].ToString());
                            // A zero value clears the text and keeps the current ForeColor; any
                            // other value is shown as the cell's own string and coloured by that
                            // number.
                            if (0 == Generic.ToInt(dt.Rows[ctr][0].ToString())) { inventoryMfgReportExcludeTooltipFilter.Text = ""; }
                            else
                            {
                                inventoryMfgReportExcludeTooltipFilter.Text = dt.Rows[ctr][0].ToString();
                                inventoryMfgReportExcludeTooltipFilter.ForeColor = GetFilterToolTipColor(Generic.ToInt(dt.Rows[ctr][0].ToString()));
                            }
                            // Compares the parsed number with the old text length. For example,
                            // old text "4" (length 1) and new value 12 gives 12 > 1, so the
                            // padding is set; a new value of 0 leaves it unchanged.
                            if (size > prev) { inventoryMfgReportExcludeTooltipFilter.ImagePaddingHorizontal = Literal.HundredTwentyEight; }
                            break;
                        case 1:
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(inventoryMfgReportIncludeTooltipFilter.Text)) { prev = inventoryMfgReportIncludeTooltipFilter.Text.Length; }
                            }
                            catch { }
                            size = Generic.ToInt(dt.Rows[ctr][1].ToString());
                            if (0 == Generic.ToInt(dt.Rows[ctr][1].ToString())) { inventoryMfgReportIncludeTooltipFilter.Text = ""; }
                            else
                            {
                                inventoryMfgReportIncludeTooltipFilter.Text = dt.Rows[ctr][1].ToString();
                                inventoryMfgReportIncludeTooltipFilter.ForeColor = GetFilterToolTipColor(Generic.ToInt(dt.Rows[ctr][1].ToString()));
                            }
                            if (size > prev) { inventoryMfgReportIncludeTooltipFilter.ImagePaddingHorizontal = Literal.HundredTwentyEight; }
                            break;
                        case 2:
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(inventoryMfgReportExcludeFfl03Filter.Text)) { prev = inventoryMfgReportExcludeFfl03Filter.Text.Length; }
                            }
                            catch { }
                            size = Generic.ToInt(dt.Rows[ctr][2].ToString());
                            if (0 == Generic.ToInt(dt.Rows[ctr][2].ToString())) { inventoryMfgReportExcludeFfl03Filter.Text = ""; }
                            else
                            {
                                inventoryMfgReportExcludeFfl03Filter.Text = dt.Rows[ctr][2].ToString();
                                inventoryMfgReportExcludeFfl03Filter.ForeColor = GetFilterToolTipColor(Generic.ToInt(dt.Rows[ctr][2].ToString()));
                            }
                            if (size > prev) { inventoryMfgReportExcludeFfl03Filter.ImagePaddingHorizontal = Literal.HundredTwentyEight; }
                            break;
                        case 3:
                            // The stock report item is updated only when inventory is enabled;
                            // otherwise row 3 is read but ignored.
                            if (AppUtility.InventoryEnabled())
                            {
                                try
                                {
                                    if (!string.IsNullOrWhiteSpace(inventoryStockReportTooltipFilter.Text)) { prev = inventoryStockReportTooltipFilter.Text.Length; }
                                }
                                catch { }
                                size = Generic.ToInt(dt.Rows[ctr][3].ToString());
                                if (0 == Generic.ToInt(dt.Rows[ctr][3].ToString())) { inventoryStockReportTooltipFilter.Text = ""; }
                                else
                                {
                                    inventoryStockReportTooltipFilter.Text = dt.Rows[ctr][3].ToString();
                                    inventoryStockReportTooltipFilter.ForeColor = GetFilterToolTipColor(Generic.ToInt(dt.Rows[ctr][3].ToString()));
                                }
                                if (size > prev) { inventoryStockReportTooltipFilter.ImagePaddingHorizontal = Literal.HundredTwentyEight; }
                            }
                            break;
                    }
                }
            }
            catch { }
            // Runs after the row loop's catch, so the connection is cleaned up even if updating a
            // filter item throws.
            Database.CleanUp(gc);
            // The status count comes from SQLite when the seller database is loaded, and from the
            // file-based status text otherwise.
            if (PublicVariable.SellerDbLoaded) { toolStripStatusFfls.Text = SQLite.Count(); }
            else { toolStripStatusFfls.Text = GetTextStatusFroomFile(); }
            AppUtility.CloseRibbonTabItemOptions(ribbonControl);
        }

        /// <summary>
        /// Maps indexes 0 to 9 to fixed dark colours, and any other value, including negatives, to
        /// gray. The three-argument FromArgb gives full opacity, so for example 7 yields (48, 0,
        /// 96).
        /// </summary>
        private Color GetFilterToolTipColor(int selectedIndex)
        {
            // Placeholder only; every switch branch, including default, overwrites it.
            Color color = new Color();

            switch (selectedIndex - 0)
            {
                case 0: color = Color.FromArgb(0, 0, 96); break; //Dark-Blue
                case 1: color = Color.FromArgb(0, 96, 0); break; //Dark-Green
                case 2: color = Color.FromArgb(96, 0, 0); break; //Dark-Red
                case 3: color = Color.FromArgb(96, 0, 48); break; //Dark-Pink
                case 4: color = Color.FromArgb(0, 48, 96); break; //Sky-Blue
                case 5: color = Color.FromArgb(96, 96, 0); break; //Dark-Yellow
                case 6: color = Color.FromArgb(96, 48, 0); break; //Orange
                case 7: color = Color.FromArgb(48, 0, 96); break; //Purple
                case 8: color = Color.FromArgb(48, 96, 0); break; //Yellow-Green
                case 9: color = Color.FromArgb(48, 96, 48); break; //Sea-Green
                // Covers every value outside 0 to 9, e.g. 10 or -1, so the method always returns a
                // defined colour.
                default: color = Color.FromArgb(48, 48, 48); break; //Gray
            }

            return color;
        }
    }
}
