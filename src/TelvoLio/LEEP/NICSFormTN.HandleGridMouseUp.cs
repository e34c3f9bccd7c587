/*
 * Two more mouse handlers for the form, both swallowing every exception. HandleGridMouseDown2
 * copies six cells of detailGrid's current row into input and select elements of the page in
 * webBrowser. It identifies elements by id and strips separator strings from two of the values.
 * HandleCellCopy reloads the list through LoadRecords, but only when detailGrid has a data source.
 * A missing cell, document or element just stops the handler without any message.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.LEEP
{
    public partial class NICSFormTN : OfficeForm
    {
        private void HandleGridMouseDown2(object sender, MouseEventArgs e)
        {
            try
            {
                // The hit test only updates selectedRowIndex. The row copied below is detailGrid's
                // current row, not the row under the pointer in dataGrid.
                DataGridView.HitTestInfo hit = dataGrid.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    selectedRowIndex = hit.RowIndex;
                }
                // If detailGrid has no current cell, CurrentCell is null and the empty catch ends
                // the handler before any element is touched.
                int row = detailGrid.CurrentCell.RowIndex;
                // The result is discarded. A null Value in this cell throws here and ends the
                // handler through the empty catch.
                this.detailGrid[0, row].Value.ToString();
                String ori = this.detailGrid[1, row].Value.ToString();
                // Strips each separator string wherever it occurs. For example, "12SEPARATOR_134"
                // becomes "1234". The fourth cell strips a third separator as well.
                String num = this.detailGrid[2, row].Value.ToString().Replace("SEPARATOR_1", string.Empty).Replace("SEPARATOR_2", string.Empty);
                String ord = this.detailGrid[3, row].Value.ToString().Replace("SEPARATOR_1", string.Empty).Replace("SEPARATOR_2", string.Empty).Replace("SEPARATOR_3", string.Empty);
                String option = this.detailGrid[4, row].Value.ToString();
                String digits = ExtractDigits(this.detailGrid[5, row].Value.ToString());

                // Each id test is a separate if. Every input whose id matches gets the value,
                // including several elements sharing one id.
                foreach (HtmlElement element in webBrowser.Document.GetElementsByTagName("input"))
                {
                    if (element.GetAttribute("id") == "FIELD_1")
                    {
                        element.SetAttribute("value", ori);
                    }
                    if (element.GetAttribute("id") == "FIELD_2")
                    {
                        element.SetAttribute("value", num);
                    }
                    if (element.GetAttribute("id") == "FIELD_3")
                    {
                        element.SetAttribute("value", digits);
                    }
                    if (element.GetAttribute("id") == "FIELD_4")
                    {
                        element.SetAttribute("value", ord);
                    }
                }
                foreach (HtmlElement element in webBrowser.Document.GetElementsByTagName("select"))
                {
                    // Only the FIELD_5 select is changed. An option text matching no case reaches
                    // the default branch and leaves the select's current value unchanged.
                    if (element.GetAttribute("id") == "FIELD_5" && option != null)
                    {
                        switch (option)
                        {
                            case "OPTION_A":
                                element.SetAttribute("value", "VALUE_A");
                                break;
                            case "OPTION_B":
                                element.SetAttribute("value", "VALUE_B");
                                break;
                            case "OPTION_C":
                                element.SetAttribute("value", "VALUE_C");
                                break;
                            case "OPTION_D":
                                element.SetAttribute("value", "VALUE_D");
                                break;
                            case "OPTION_E":
                                element.SetAttribute("value", "VALUE_E");
                                break;
                            case "OPTION_F":
                                element.SetAttribute("value", "VALUE_F");
                                break;
                            case "OPTION_G":
                                element.SetAttribute("value", "VALUE_G");
                                break;
                            case "OPTION_H":
                                element.SetAttribute("value", "VALUE_H");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch { }
        }

        private void HandleCellCopy(object sender, MouseEventArgs e)
        {
            // Nothing happens while detailGrid has no DataSource.
            if (detailGrid.DataSource != null)
            {
                try
                {
                    // If dataGrid has no current cell or the first cell's Value is null, the
                    // exception is dropped and LoadRecords is skipped.
                    int row = dataGrid.CurrentCell.RowIndex;
                    this.dataGrid[0, row].Value.ToString();
                    LoadRecords();
                }
                catch { }
            }
        }
    }
}
