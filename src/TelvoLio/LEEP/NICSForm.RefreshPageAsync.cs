/*
 * Loads a clicked grid record and uses the two WebView2 pages to decide what to show or fill next.
 * A cell click fetches the record by id, sets its NICS date to today if it has none, saves it, and
 * then either filters the iframe models or adds a result model and fills fields. RefreshPageAsync
 * clicks a page button, takes four characters from the script output, and shows only the iframe
 * models whose source contains them. After navigation, the handler reads the page's main content
 * and resets the first HTML model's result according to the message found. The methods share
 * currentForm, iFrames and htmlModels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TelvoLio.LEEP;
using TelvoLio.Models;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace TelvoLio.LEEP
{
    public partial class NICSForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Being async void, callers cannot await it, so the caller resumes at the first await
        /// here.
        /// </summary>
        private async void RefreshPageAsync(bool applyExtendedFlags)
        {
            var script = "document.getElementsByClassName('buybtn')[0].click()";
            var js = await primaryWebView.CoreWebView2.ExecuteScriptAsync(script);
            string query = "" + js + "";
            string txt = await primaryWebView.CoreWebView2.ExecuteScriptAsync(query);
            // ExecuteScriptAsync returns JSON text, so leading and trailing commas and spaces are
            // stripped before slicing.
            txt = txt.Trim(new char[] { ',', ' ' });
            // The text must have at least four characters; for example, "ab1234" yields the marker
            // "*1234*".
            string s = "*" + txt.Substring(txt.Length - 4, 4) + "*";
            if (iFrames.Count > 0)
            {
                try
                {
                    // Each model with the marker in its Source is shown and every other model is
                    // hidden; any exception ends the loop, and the models already visited keep
                    // their new state.
                    foreach (NICSiFrame_Model n in iFrames)
                    {
                        if (n.Source.Contains(s))
                        {
                            n.Visible = true;
                            if (currentForm != null)
                            {
                                n.NICS_Transaction = currentForm.NICS_Transaction;
                                // The three exception flags are set only when a current record
                                // exists and the caller asked for them.
                                if (applyExtendedFlags)
                                {
                                    n.Transfer_Exception = true;
                                    n.Declined_Exception = true;
                                    n.Permit_Exception_State = true;
                                }
                            }
                        }
                        else
                            n.Visible = false;
                    }
                }
                catch
                { }
            }
        }

        private async void dataGrid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hit = dataGrid.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    // maxRecordCount takes the clicked row index, while the id below comes from
                    // the first selected row.
                    maxRecordCount = hit.RowIndex;
                    int id = Convert.ToInt32(dataGrid.Rows[dataGrid.SelectedRows[0].Index].Cells[0].Value);
                    currentForm = dataAccess.GetF4473(id);
                    F4473 form = currentForm;
                    // A date still at DateTime.MinValue becomes today's date before the record is
                    // written back.
                    form.NICS_Date = currentForm.NICS_Date != DateTime.MinValue ? currentForm.NICS_Date : DateTime.Now.Date;
                    dataAccess.UpdateF4473(currentForm);
                    if (!string.IsNullOrEmpty(FindFrameSource()))
                    {
                        // Not awaited, so FillFormSection may run before the iframe visibility has
                        // been updated.
                        RefreshPageAsync(true);
                        FillFormSection(FindFrameSource());
                    }
                    else if (secondaryWebView.CoreWebView2.Source.Contains(""))
                    {
                        var js = await secondaryWebView.CoreWebView2.ExecuteScriptAsync("");
                        if (js.Contains(""))
                        {
                            htmlModels.Add(
                                new NICSHtml_Model
                                {
                                    Result = "Transfer",
                                    Delay = false,
                                    Override = false,
                                    Need_Transfer = false,
                                    Update_F4473 = false,
                                }
                            );
                            FillFormFields();
                        }
                    }
                }
            }
            catch
            { }
        }

        private async void web_NICS_ImportHtmlMessage_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            var script = "document.getElementById('mainContent').innerHTML";

            // The checks below run against the JSON-encoded innerHTML, and htmlModels must already
            // hold an entry.
            var js = await secondaryWebView.CoreWebView2.ExecuteScriptAsync(script);

            if (js.Contains("Your query did not return any results."))
            {
                htmlModels[0].Result = "";
                ProcessNicsResponse();
            }

            if (js.Contains("Your query is being processed."))
            {
                htmlModels[0].Result = "";
                ValidateNicsRecord();
            }

            // This repeats the first test, so a no-results page calls ProcessNicsResponse and then
            // FillNicsFields.
            if (js.Contains("Your query did not return any results."))
            {
                htmlModels[0].Result = "";
                FillNicsFields();
            }
        }
    }
}
